/*
 * Five line kinds, with 없음 first at zero and the rest following.
 */
using UnityEngine;

public enum LineAttr
{
    없음,
    가로,
    세로,
    대각선_아래로,
    대각선_위로
}
