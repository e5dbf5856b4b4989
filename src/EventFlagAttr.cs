/*
 * Enumerates four flag values, numbered zero to three in declaration order.
 */
using UnityEngine;

public enum EventFlagAttr
{
    F_CHERRY2,
    F_CHERRY3,
    F_BELL,
    F_BAR1
}
