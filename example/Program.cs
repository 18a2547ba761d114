// The start: builds the scene, adds the platform's entitlement check, and runs frames until the
// app quits.
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		Engine.Reset();
		Scene.Build();
		new GameObject("AppEntitlement", typeof(AppEntitlementScript));
		while (!Application.isQuitting) {
			Engine.Frame();
		}
		return 0;
	}
}
