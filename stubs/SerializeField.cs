// Stand-in for Unity's SerializeField attribute: the inspector fills the field.
namespace UnityEngine;

public class SerializeField : System.Attribute {
}
