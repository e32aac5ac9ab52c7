/*
 * Three rotation axis choices, numbered 0 to 2: both mouse axes, X only, or Y only.
 */
using UnityEngine;
using System.Collections;
using System;

public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
