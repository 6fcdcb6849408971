using UnityEngine;
using Xunit;

public class PsdButtonTests {
    class ExitButtonProbe : MonoBehaviour {
        public int clicks;

        void OnGUI() {
            if (MainMenuPsd.button_buttonExit()) clicks++;
        }
    }

    [Fact]
    public void AClickInsideTheRectPressesOnceAndOutsideNot() {
        using (new TestWorld()) {
            MainMenuPsd.init();
            var probe = new GameObject("probe").AddComponent<ExitButtonProbe>();
            EngineHost.Step();

            // Exit covers 1519..1803 x 879..1020.
            TestWorld.Click(1600, 1000);
            Assert.Equal(1, probe.clicks);

            TestWorld.Click(1000, 1000);
            Assert.Equal(1, probe.clicks);
        }
    }
}
