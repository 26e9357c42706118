/*
 * Makes a quiz option answer taps: on the first frame of a new touch it casts a ray from the main
 * camera, and if the closest hit is this object, plays the correct or wrong sound and colours its
 * text green or red.
 */
using UnityEngine;
using TMPro;

public class opScript : MonoBehaviour
{
    public bool correta;
    public GameObject certo;
    public GameObject errado;
    TextMeshPro texto;
    Transform eleMesmo;

    void Start()
    {
        texto = GetComponent<TextMeshPro>();
        eleMesmo = GetComponent<Transform>();
    }

    void Update()
    {
        if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began)
        {
            Camera camera = Camera.main;
            Ray ray;
            Touch touch = Input.GetTouch(0);

            ray = camera.ScreenPointToRay(touch.position);
            RaycastHit hit;
            // Needs a collider on this object for the ray to hit it.
            if ((Physics.Raycast(ray, out hit)) && (hit.transform == eleMesmo))
                select();
        }
    }

    public void select()
    {
        if (correta)
        {
            certo.GetComponent<AudioSource>().Play();
            texto.color = new Color32(0, 255, 0, 255);
        }
        else
        {
            errado.GetComponent<AudioSource>().Play();
            texto.color = new Color32(255, 0, 0, 255);
        }

    }
}
