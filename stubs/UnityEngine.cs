// Stand-in for the Unity engine, which no package registry serves. It holds only the members
// that the game's scripts and their start call; GameObject.SendMessage does the engine's part of
// calling a message method such as Update on the components of an object.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
    }

    public class RectTransform : Transform
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class GameObject : Object
    {
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method named methodName, with no argument, on every component that has one,
        /// private methods of base classes included. Throws when no component has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component component in components)
            {
                for (Type type = component.GetType(); type != null; type = type.BaseType)
                {
                    MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    if (method != null)
                    {
                        method.Invoke(component, null);
                        received = true;
                        break;
                    }
                }
            }
            if (!received)
            {
                throw new InvalidOperationException("SendMessage " + methodName + " has no receiver on " + name);
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }
}

namespace UnityEngine.UI
{
    public class InputField
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
}
