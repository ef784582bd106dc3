/*
 * Scales the object up by koeficScale on mouse press and down by the same amount on release, so a
 * press and release together restore its size.
 */
using UnityEngine;

public class Button : MonoBehaviour {

    public float koeficScale = 0.05f;
    RectTransform rectTransform;
    void Start () {
        rectTransform = GetComponent<RectTransform>();

	}
    void OnMouseDown()
    {
        transform.localScale = new Vector3(transform.localScale.x + koeficScale, transform.localScale.y + koeficScale, transform.localScale.z + koeficScale);
    }

    void OnMouseUp()
    {
        transform.localScale = new Vector3(transform.localScale.x - koeficScale, transform.localScale.y - koeficScale, transform.localScale.z - koeficScale);
    }
}
