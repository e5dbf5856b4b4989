/*
 * Four values numbered zero to three, with 노말 as the default zero.
 */
using UnityEngine;

public enum REventAttr
{
    노말,
    체리,
    벨,
    _1바
}
