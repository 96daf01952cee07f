/*
 * Three movement states, with explicit values forward 0, reverse 1 and stop 2.
 */
using UnityEngine;


public enum directionMove
{
    forward = 0,
    reverse = 1, 
    stop = 2
}
