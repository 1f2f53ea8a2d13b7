/*
 * Component that stores an integer player id on a game object.
 */
using UnityEngine;

public class PlayerTag:MonoBehaviour
{
   public int Playerid;
}
