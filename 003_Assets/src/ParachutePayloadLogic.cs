/*
 * Passes this object's collision-enter events to the assigned ParachuteLogic's payload handler.
 */
using UnityEngine;

public class ParachutePayloadLogic : MonoBehaviour {

    public ParachuteLogic coreParachuteLogic;

    public void OnCollisionEnter ( Collision collision ){
        coreParachuteLogic.payloadCollisionEnter(collision);
    }
}
