// Stand-in for Unity's RenderSettings: the sky in use.
namespace UnityEngine;

public static class RenderSettings {
	public static Material skybox;
}
