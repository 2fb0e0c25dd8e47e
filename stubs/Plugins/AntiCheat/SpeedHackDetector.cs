// Stands in for Anti-Cheat Toolkit's CodeStage.AntiCheat.Detectors.SpeedHackDetector. There is no game clock to
// tamper with here, so detection starts and never fires on its own.
using System;

namespace CodeStage.AntiCheat.Detectors
{
    public class SpeedHackDetector
    {
        private static Action detectionCallback;

        public static void StartDetection(Action callback)
        {
            detectionCallback = callback;
        }
    }
}
