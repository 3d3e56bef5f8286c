/*
 * Enums for wrap mode and for which axes of root translation or rotation are extracted, plus an
 * interface that lists key controls and decides whether a guarded transition between two states is
 * allowed.
 */
using UnityEngine;
using AnimationOrTween;

namespace Mixamo {
    public enum MixamoWrapMode {
        ClampForever = 0,
        Loop = 1
    }
    public enum RootMotionExtractionType {
        None,
        Z,
        X,
        Y,
        XY,
        YZ,
        XZ,
        XYZ
    }

    public enum RootMotionRotExtractionType {
        None,
        X,
        Y,
        Z
    }

    public interface TransitionHandler {
        string[] KeyControls();
        bool CanTransitionTo(string guard, string source, string destination);
    }


   
}
