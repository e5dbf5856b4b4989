/*
 * Five spin values, where Spin_Normal is zero and the default value.
 */
using UnityEngine;

public enum SpinIndex
{
    Spin_Normal,
    Spin_Cherry2,
    Spin_Cherry3,
    Spin_Bell,
    Spin_Bar
}
