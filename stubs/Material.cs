// Stand-in for Unity's Material: a named material.
namespace UnityEngine;

public class Material : Object {
}
