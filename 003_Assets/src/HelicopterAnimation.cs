/*
 * Spins a helicopter's rotating parts every frame. Start looks under model/bodyObject/body for
 * vint_01 and, if present, vint_02, plus vint_back, rotor and rotor_back each when present.
 * Missing optional parts become empty arrays. Update turns every found part by 1000 degrees per
 * second of unscaled time, so nothing depends on which parts exist.
 */
using UnityEngine;

public class HelicopterAnimation : MonoBehaviour
{
    private Transform[] rotors;
    private Transform[] rotorsBack;
    private Transform[] vints;
    private Transform[] vintsBack;

    private void Start()
    {
        // The presence of vint_02 decides whether vints holds one or two entries; vint_01 is taken
        // in both cases.
        if (transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("vint_02") == null)
        {
            vints = new Transform[1];
            vints[0] = transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("vint_01");
        }
        else
        {
            vints = new Transform[2];
            vints[0] = transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("vint_01");
            vints[1] = transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("vint_02");
        }
        if (transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("vint_back") == null)
        {
            // An empty array instead of null lets Update's loop simply skip it.
            vintsBack = new Transform[0];
        }
        else
        {
            vintsBack = new Transform[1];
            vintsBack[0] = transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("vint_back");
        }
        if (transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("rotor") == null)
        {
            rotors = new Transform[0];
        }
        else
        {
            rotors = new Transform[1];
            rotors[0] = transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("rotor");
        }
        if (transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("rotor_back") == null)
        {
            rotorsBack = new Transform[0];
        }
        else
        {
            rotorsBack = new Transform[1];
            rotorsBack[0] = transform.FindChild("model").FindChild("bodyObject").FindChild("body").FindChild("rotor_back");
        }
    }

    private void Update()
    {
        for (int i = 0; i < vints.Length; i++)
        {
            // Even indices spin one way and odd the other, so two vints counter-rotate.
            if (i % 2 == 0)
            {
                vints[i].Rotate(Vector3.forward, 1000f * Time.unscaledDeltaTime);
            }
            else
            {
                vints[i].Rotate(Vector3.forward, -1000f * Time.unscaledDeltaTime);
            }
        }
        foreach (Transform vintBack in vintsBack)
        {
            // Back parts turn about their local up axis instead of forward.
            vintBack.Rotate(Vector3.up, 1000f * Time.unscaledDeltaTime);
        }
        foreach (Transform rotor in rotors)
        {
            rotor.Rotate(Vector3.forward, 1000f * Time.unscaledDeltaTime);
        }
        foreach (Transform rotorBack in rotorsBack)
        {
            rotorBack.Rotate(Vector3.up, 1000f * Time.unscaledDeltaTime);
        }
    }
}
