/*
 * Thirteen values numbered from zero, F_CHERRY at zero through F_NONE at twelve.
 */
using UnityEngine;

public enum FruitsAttr
{
    F_CHERRY,
    F_ORANGE,
    F_GAJI,
    F_WMELON,
    F_JONG,   
    F_BAR1,   
    F_BAR2,   
    F_BAR3,   
    F_7,
    F_77,     
    F_SBAR,
    F_BLANK,
    F_NONE
}
