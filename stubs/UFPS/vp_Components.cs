// Stand-in for UFPS's damage handler, degenerator and remover components.
using UnityEngine;

public class vp_DamageHandler : MonoBehaviour
{
}

public class vp_Degenerator : MonoBehaviour
{
}

/// <summary>
/// Removes its GameObject LifeTime seconds after it is enabled.
/// </summary>
public class vp_Remover : MonoBehaviour
{
	public float LifeTime = 10;

	void Update()
	{
		LifeTime -= Time.deltaTime;
		if (LifeTime <= 0)
			Destroy(gameObject);
	}
}
