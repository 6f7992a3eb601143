/// <summary>
/// Each frame, an object tagged "PhysicsCoin" glides toward the object tagged "MoveCoin", closing
/// part of the remaining gap.
/// </summary>
[System.Serializable]
public class CoinCollectEffect : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject[] CollectedCoins;
	public string myTag;
    public CoinCollectEffect() {}
	public virtual void Update() {
		myTag = gameObject.tag;
		UnityEngine.GameObject moveTarget = UnityEngine.GameObject.FindGameObjectWithTag("MoveCoin");
		// With t = 2.5 × deltaTime, a 60 fps frame covers about 4% of the remaining distance, so
		// the coin slows as it nears the target.
		if (myTag == "PhysicsCoin") transform.position = UnityEngine.Vector3.Lerp(transform.position, moveTarget.transform.position, 2.5f * UnityEngine.Time.deltaTime);
	}
	public virtual void Main() {
	}
}
