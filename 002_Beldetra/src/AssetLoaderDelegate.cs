using System;
using UnityEngine;

// Delegate that takes a string path and a Type, returns an Object
public delegate UnityEngine.Object AssetLoaderDelegate(string path, Type type);
