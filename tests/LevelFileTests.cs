/*
 * Writes small binary level files by hand and checks that Level.loadLevelFromFile turns them into
 * world-space spawn and object data, or rejects them. writeSap writes the header, the spawn
 * position and rotation, three zero counts and an object count, filling the fixed-size fields
 * through name64 and floats.
 */
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

public class LevelFileTests {
    /// <summary>
    /// Pads the ASCII name with zero bytes to 64 bytes; a name over 64 characters makes the padding
    /// length negative and throws.
    /// </summary>
    static void name64(BinaryWriter w, string s) {
        w.Write(Encoding.ASCII.GetBytes(s));
        w.Write(new byte[64 - s.Length]);
    }

    static void floats(BinaryWriter w, params float[] values) {
        foreach (var v in values) w.Write(v);
    }

    static string writeSap(string folder, int objectCount) {
        var path = System.IO.Path.Combine(folder, "Level.sap");
        using (var w = new BinaryWriter(File.Create(path))) {
            w.Write(Encoding.ASCII.GetBytes("SAP"));
            w.Write((byte)1);
            floats(w, -5, 3, 2);            // spawn, file space (x, y, z up)
            floats(w, 0, 1, 0, 0);          // spawn rotation: yaw 0 once converted
            w.Write(0);                     // geometry
            w.Write(0);                     // instances
            w.Write(0);                     // spheres
            w.Write(objectCount);
            // Only a count of 1 gets a record, so a count of 1000 is declared with nothing behind
            // it, which RejectsACountThatCannotFit depends on.
            if (objectCount == 1) {
                name64(w, "Saw.001");
                name64(w, "saw");
                floats(w, 1, 2, 3);
                floats(w, 0, 0, 0, 1);
                floats(w, 1, 1, 1);
            }
        }
        return path;
    }

    [Fact]
    public void ReadsTheSpawnAndObjectsIntoWorldSpace() {
        using (var world = new TestWorld()) {
            var level = Level.loadLevelFromFile(writeSap(world.dataPath, 1));

            // Vector3 == compares within kEpsilon; the expected values map file (x, y, z) to world
            // (-x, z, -y) for objects and twice that for the spawn.
            Assert.True(level.spawnPointPosition == new Vector3(10, 4, -6));
            Assert.Equal(0f, level.spawnPointRotation.eulerAngles.y, 3);
            Assert.Single(level.objects);
            Assert.Equal("Saw.001", level.objects[0].originalName);
            Assert.Equal("saw", level.objects[0].instance);
            Assert.True(level.objects[0].position == new Vector3(-1, 3, -2));
        }
    }

    [Fact]
    public void RejectsACountThatCannotFit() {
        using (var world = new TestWorld()) {
            var path = writeSap(world.dataPath, 1000);
            Assert.Throws<InvalidDataException>(() => Level.loadLevelFromFile(path));
        }
    }
}
