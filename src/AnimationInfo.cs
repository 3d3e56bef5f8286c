/*
 * Contract that returns blend weight, time and index for a named control parameter.
 */
using UnityEngine;

public interface AnimationInfo {
    BlendInfo GetBlendInfo(string control_param);    
}

public struct BlendInfo {
    public int         weight;
    public float       time;
    public int         index;
}
