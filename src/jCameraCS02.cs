using UnityEngine;
using System;//for Serializeable attribute
using System.Collections;//for arrays

//---------------------------------------------------
// Constraint data.
//---------------------------------------------------

//declare constraint axii enumeration
//possible constraint axii
//use these enums when referring to axii in code
[System.Serializable]
public enum ConstraintAxis {X, Y, Z};

//---------------------------------------------------
// Valid control states
//---------------------------------------------------
[System.Serializable]
public enum ControlState {
	/// <summary>
	/// Touch-control states, from waiting for fingers through moving, zooming and rotating.
	/// </summary>
	WaitingForFirstTouch, WaitingForSecondTouch,
	MovingCharacter, WaitingForMovement, ZoomingCamera, RotatingCamera,
	WaitingForNoFingers
};
