/*
 * Enumerates eight named cases, numbered from zero in declaration order.
 */
using UnityEngine;

public enum CombineAttr
{
    Charge,
    Outcome,
    QnAList,
    QnAView,
    QnAWrite,
    Notice,
    NoticeCont,
    ScorePanel
}
