using System;
using UnityEngine;

// Delegate that takes an Object and returns its asset path
public delegate string GetAssetPathDelegate(UnityEngine.Object asset);
