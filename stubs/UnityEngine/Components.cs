// Stand-in for the Unity engine: the plain components the scripts read and write. Nothing here
// simulates physics, light or sound; contacts come from the host.
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1;
        public bool freezeRotation;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public Collision(Collider collider) { this.collider = collider; }

        public Collider collider { get; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
    }

    public class Light : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        float a = 1;
        public bool interactable = true;

        public float alpha
        {
            get => a;
            set => a = Mathf.Clamp(value, 0, 1);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }
}
