using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Endless mode's level generator. Algorithm lays out, from a seed, the platforms, props, side
/// walls and premade sections ahead of the player along +z, and MeshGenerator builds the platform
/// meshes. EndlessModeObjPool turns the packets into objects.
/// </summary>
public static class ProcGen {
    /// <summary>
    /// Deterministic for a seed: the same seed and the same Get calls give the same packets. Game
    /// counts distance in steps of 4 z units (spawnedDistance), and each Get(n) lays content up to
    /// z = 4 * spawnedDistance after adding n.
    /// </summary>
    public class Algorithm {
        /// <summary>
        /// Which way the run trends from platform to platform (Game.endlessModeType).
        /// </summary>
        public enum EndlessModeType {
            Ascend
        }

        /// <summary>
        /// A rectangular platform of width x length tiles (MeshGenerator.TILE_SIZE each).
        /// </summary>
        public class PlatformData {
            public int width;
            public int length;

            public PlatformData(int size) {
                width = size;
                length = size;
            }
        }

        /// <summary>
        /// A solid piece: its render mesh, the box pieces it is made of (one collider each) and its
        /// position (the middle of its top face).
        /// </summary>
        public class Platform {
            public Mesh renderMesh;
            public MeshGenerator.MeshData[] meshData;
            public Vector3 position;

            public Platform(Mesh renderMesh, MeshGenerator.MeshData[] meshData, Vector3 position) {
                this.renderMesh = renderMesh;
                this.meshData = meshData;
                this.position = position;
            }
        }

        /// <summary>
        /// A prop loaded from Resources "Props/" + prefab (as the level editor's objects are).
        /// </summary>
        public class InstanceData {
            public string prefab;
            public Vector3 position;
            public Quaternion rotation;

            public InstanceData(string prefab, Vector3 position, Quaternion rotation) {
                this.prefab = prefab;
                this.position = position;
                this.rotation = rotation;
            }
        }

        /// <summary>
        /// A solid box beside the run: its centre and size.
        /// </summary>
        public class Wall {
            public Vector3 position;
            public Vector3 size;

            public Wall(Vector3 position, Vector3 size) {
                this.position = position;
                this.size = size;
            }
        }

        /// <summary>
        /// A fixed arrangement of platforms, placed as one section; the platforms' positions are
        /// relative to position.
        /// </summary>
        public class Premade {
            public string name;
            public Vector3 position;
            public Platform[] platforms;

            public Premade(string name, Vector3 position, Platform[] platforms) {
                this.name = name;
                this.position = position;
                this.platforms = platforms;
            }
        }

        /// <summary>
        /// What one Get adds. A part with nothing in it is null.
        /// </summary>
        public class Packet {
            public Platform[] platforms;
            public Platform[] decorPlatforms;
            public InstanceData[] instances;
            public Wall[] walls;
            public Premade[] premades;

            public Packet(Platform[] platforms, Platform[] decorPlatforms, InstanceData[] instances) {
                this.platforms = platforms;
                this.decorPlatforms = decorPlatforms;
                this.instances = instances;
            }
        }

        /// <summary>
        /// The middle x of the run, and how far a platform may stray from it.
        /// </summary>
        const float RUN_X = 16f;
        const float RUN_HALF_WIDTH = 8f;
        const float WALL_SECTION_LENGTH = 40f;

        public int spawnedDistance = 0;

        System.Random random;
        // The middle of the far top edge of the last platform laid.
        Vector3 cursor;
        float wallsEndZ;

        /// <summary>
        /// The run begins at the far edge of the spawn platform that Game places at (16, 14, -2)
        /// (PlatformData(2), 8 units square).
        /// </summary>
        public Algorithm(int seed) {
            random = new System.Random(seed);
            cursor = new Vector3(RUN_X, 14f, 2f);
            wallsEndZ = -10f;
        }

        public Packet Get(int distance) {
            spawnedDistance += distance;
            var endZ = spawnedDistance * 4f;

            var platforms = new List<Platform>();
            var decorPlatforms = new List<Platform>();
            var instances = new List<InstanceData>();
            var walls = new List<Wall>();
            var premades = new List<Premade>();

            while (cursor.z < endZ) {
                var gap = range(2f, 5f);
                var x = Mathf.Clamp(cursor.x + range(-4f, 4f), RUN_X - RUN_HALF_WIDTH, RUN_X + RUN_HALF_WIDTH);
                var y = cursor.y + rise();

                if (random.Next(6) == 0) {
                    premades.Add(createPremade(new Vector3(x, y, cursor.z + gap)));
                } else {
                    var data = new PlatformData(1 + random.Next(3));
                    data.length = 1 + random.Next(3);
                    var halfLength = data.length * MeshGenerator.TILE_SIZE * 0.5f;
                    var platform = createPlatform(data, new Vector3(x, y, cursor.z + gap + halfLength));
                    platforms.Add(platform);
                    cursor = new Vector3(x, y, platform.position.z + halfLength);

                    // Props: a speed capsule over the middle, or a saw on one side of a wide
                    // platform, turned to spin along the run.
                    var roll = random.Next(10);
                    if (roll < 2) {
                        instances.Add(new InstanceData("SpeedCapsule", platform.position + Vector3.up * 1.5f, Quaternion.identity));
                    } else if (roll == 2 && data.width >= 2) {
                        var side = random.Next(2) == 0 ? -1f : 1f;
                        var edge = data.width * MeshGenerator.TILE_SIZE * 0.5f - 1f;
                        instances.Add(new InstanceData("Saw", platform.position + new Vector3(side * edge, 1f, 0f), Quaternion.Euler(0f, 90f, 0f)));
                    }
                }

                // Now and then a platform out beyond the side walls, for the look of it.
                if (random.Next(3) == 0) {
                    var side = random.Next(2) == 0 ? -1f : 1f;
                    var decorPosition = new Vector3(RUN_X + side * range(24f, 34f), cursor.y + range(-10f, 10f), cursor.z + range(-4f, 4f));
                    decorPlatforms.Add(createPlatform(new PlatformData(1 + random.Next(3)), decorPosition));
                }
            }

            // Side walls, in sections, at the height the run has reached.
            while (wallsEndZ < endZ) {
                var middleZ = wallsEndZ + WALL_SECTION_LENGTH * 0.5f;
                var size = new Vector3(2f, 80f, WALL_SECTION_LENGTH);
                walls.Add(new Wall(new Vector3(RUN_X - RUN_HALF_WIDTH - 8f, cursor.y, middleZ), size));
                walls.Add(new Wall(new Vector3(RUN_X + RUN_HALF_WIDTH + 8f, cursor.y, middleZ), size));
                wallsEndZ += WALL_SECTION_LENGTH;
            }

            var packet = new Packet(
                platforms.Count > 0 ? platforms.ToArray() : null,
                decorPlatforms.Count > 0 ? decorPlatforms.ToArray() : null,
                instances.Count > 0 ? instances.ToArray() : null
            );
            packet.walls = walls.Count > 0 ? walls.ToArray() : null;
            packet.premades = premades.Count > 0 ? premades.ToArray() : null;
            return packet;
        }

        /// <summary>
        /// "Stairs": three one-tile steps climbing 1.5 each. "Zigzag": four one-tile platforms
        /// swinging 4 to each side. start is the near edge of the first one.
        /// </summary>
        Premade createPremade(Vector3 start) {
            var name = random.Next(2) == 0 ? "Stairs" : "Zigzag";
            var count = name == "Stairs" ? 3 : 4;
            var platforms = new Platform[count];
            var halfTile = MeshGenerator.TILE_SIZE * 0.5f;
            var offset = Vector3.zero;
            for (var i = 0; i < count; i++) {
                if (name == "Stairs") {
                    offset = new Vector3(0f, i * 1.5f, halfTile + i * (MeshGenerator.TILE_SIZE + 3f));
                } else {
                    offset = new Vector3(i % 2 == 0 ? -4f : 4f, 0f, halfTile + i * (MeshGenerator.TILE_SIZE + 2f));
                }
                platforms[i] = createPlatform(new PlatformData(1), offset);
            }
            cursor = start + offset + Vector3.forward * halfTile;
            return new Premade(name, start, platforms);
        }

        Platform createPlatform(PlatformData data, Vector3 position) {
            var meshData = MeshGenerator.GeneratePlatformMeshes(data);
            return new Platform(MeshGenerator.GenerateRenderMesh(meshData), meshData, position);
        }

        float rise() {
            return range(-0.5f, 1.5f);
        }

        float range(float min, float max) {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    /// <summary>
    /// Builds platform meshes out of boxes: one box a tile, its top face at y = 0, centred on the
    /// platform's position.
    /// </summary>
    public static class MeshGenerator {
        public const float TILE_SIZE = 4f;
        public const float THICKNESS = 1f;

        /// <summary>
        /// One box: its triangles (24 vertices, four a face) and its bounds, in platform space.
        /// </summary>
        public class MeshData {
            public Vector3[] vertices;
            public int[] triangles;
            public Bounds bounds;
        }

        static public MeshData[] GeneratePlatformMeshes(Algorithm.PlatformData data) {
            var meshData = new MeshData[data.width * data.length];
            var size = new Vector3(TILE_SIZE, THICKNESS, TILE_SIZE);
            for (var i = 0; i < data.width; i++) {
                for (var j = 0; j < data.length; j++) {
                    var center = new Vector3(
                        (i - (data.width - 1) * 0.5f) * TILE_SIZE,
                        -THICKNESS * 0.5f,
                        (j - (data.length - 1) * 0.5f) * TILE_SIZE
                    );
                    meshData[i * data.length + j] = GenerateBox(center, size);
                }
            }
            return meshData;
        }

        /// <summary>
        /// All the pieces in one mesh.
        /// </summary>
        static public Mesh GenerateRenderMesh(MeshData[] meshData) {
            var vertices = new List<Vector3>();
            var triangles = new List<int>();
            foreach (var piece in meshData) {
                var first = vertices.Count;
                vertices.AddRange(piece.vertices);
                foreach (var index in piece.triangles) {
                    triangles.Add(first + index);
                }
            }
            var mesh = new Mesh();
            mesh.vertices = vertices.ToArray();
            mesh.triangles = triangles.ToArray();
            mesh.RecalculateNormals();
            mesh.RecalculateBounds();
            return mesh;
        }

        static public MeshData GenerateBox(Vector3 center, Vector3 size) {
            var vertices = new List<Vector3>();
            var triangles = new List<int>();
            var extents = size * 0.5f;
            addFace(vertices, triangles, center, extents, Vector3.up, Vector3.right);
            addFace(vertices, triangles, center, extents, Vector3.down, Vector3.right);
            addFace(vertices, triangles, center, extents, Vector3.right, Vector3.up);
            addFace(vertices, triangles, center, extents, Vector3.left, Vector3.up);
            addFace(vertices, triangles, center, extents, Vector3.forward, Vector3.up);
            addFace(vertices, triangles, center, extents, Vector3.back, Vector3.up);
            var meshData = new MeshData();
            meshData.vertices = vertices.ToArray();
            meshData.triangles = triangles.ToArray();
            meshData.bounds = new Bounds(center, size);
            return meshData;
        }

        /// <summary>
        /// A quad facing along normal, wound clockwise seen from outside (Unity's front face).
        /// axis lies in the face.
        /// </summary>
        static void addFace(List<Vector3> vertices, List<int> triangles, Vector3 center, Vector3 extents, Vector3 normal, Vector3 axis) {
            var faceCenter = center + Vector3.Scale(normal, extents);
            var a = Vector3.Scale(axis, extents);
            var b = Vector3.Scale(Vector3.Cross(axis, normal), extents);
            var first = vertices.Count;
            vertices.Add(faceCenter - a - b);
            vertices.Add(faceCenter - a + b);
            vertices.Add(faceCenter + a + b);
            vertices.Add(faceCenter + a - b);
            triangles.Add(first);
            triangles.Add(first + 1);
            triangles.Add(first + 2);
            triangles.Add(first);
            triangles.Add(first + 2);
            triangles.Add(first + 3);
        }
    }
}
