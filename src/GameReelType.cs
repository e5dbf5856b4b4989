/*
 * Three reel types with implicit values zero, one and two.
 */
using UnityEngine;

public enum GameReelType
{
    노말,
    이벤트,
    바이벤트
}
