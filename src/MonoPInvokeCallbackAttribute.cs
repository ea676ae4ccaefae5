/*
 * Empty attribute that takes a type argument and stores nothing.
 */
using UnityEngine;
using System;
using AOT;
public sealed class MonoPInvokeCallbackAttribute : System.Attribute {

        public MonoPInvokeCallbackAttribute(Type type) {}
}
