using UnityEngine;

public class MovingTexture : MonoBehaviour
{
    public float Scroll;
    Renderer rend;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();

    }

    // Update is called once per frame
    void Update()
    {
        // Offset comes from total elapsed time: Scroll 0.5 after 4 s gives -2 on U.
        float offset = Time.time * Scroll;
        rend.material.SetTextureOffset("_MainTex", new Vector2(-offset, 0));
    }
}
