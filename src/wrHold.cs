/*
 * Empty state behaviour; attaching it to an animator state adds no callbacks.
 */
using UnityEngine;

public class wrHold : StateMachineBehaviour
{
}
