// Stand-in for the Unity engine: transforms. Every object's transform is a RectTransform.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>Moves in the transform's own space.</summary>
        public void Translate(Vector3 translation) => position = position + rotation * translation;

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    /// <summary>
    /// Setting offsetMin only stores it here, while in Unity it moves the rectangle's lower-left
    /// corner.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 offsetMin;
    }
}
