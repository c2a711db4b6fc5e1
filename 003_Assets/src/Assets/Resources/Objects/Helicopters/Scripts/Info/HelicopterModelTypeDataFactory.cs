/*
 * Maps each helicopter model value to one shared data object that holds that model's stats and
 * store product. GetHelicopterModelTypeData switches on the model and reads one of 23 private lazy
 * properties. Each property builds its data object on first read and keeps it in a matching static
 * field, so later lookups of the same model return the same instance. CleareAllHelicopter nulls
 * every field, so the next lookup of each model builds a fresh object.
 * GetProductByHelicopterModelType sits on top of the lookup and screens out Undefined first.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    public static class HelicopterModelTypeDataFactory
    {
        /// <summary>
        /// Backing fields for the lazy properties, one per model. A null field means its object has
        /// not been built yet or was dropped by CleareAllHelicopter, and the matching property
        /// rebuilds it on the next read.
        /// </summary>
        private static Ka52Data ka52DataInstance;
        private static Ka58Data ka58DataInstance;
        private static Mi24Data mi24DataInstance;
        private static Mi28Data mi28DataInstance;
        private static Ah64Data ah64DataInstance;
        private static Uh1Data uh1DataInstance;
        private static Rah66Data rah66DataInstance;
        private static As332Data as332DataInstance;
        private static Pah2Data pah2DataInstance;
        private static Ah1WData ah1WDataInstance;
        private static Mi8Data mi8DataInstance;
        private static Md500Data md500DataInstance;
        private static Ka50Data ka50DataInstance;
        private static Uh60Data uh60DataInstance;
        private static At99Data at99DataInstance;
        private static X2Data x2DataInstance;
        private static Ch14Data ch14DataInstance;
        private static W3AData w3ADataInstance;
        private static LynxData lynxDataInstance;
        private static Csh2Data csh2DataInstance;
        /// <summary>
        /// Rah66Shambi has its own field and data type, separate from rah66DataInstance, so the two
        /// models never share an object.
        /// </summary>
        private static Rah66ShambiData rah66ShambiDataInstance;
        private static Ka85Data ka85DataInstance;
        private static Z10Data z10DataInstance;

        /// <summary>
        /// Returns the cached data for a model and builds it on first use. Two calls with the same
        /// model give the same instance until CleareAllHelicopter runs.
        /// </summary>
        public static HelicopterModelTypeDataBase GetHelicopterModelTypeData(HelicopterModelType helicopterModelType)
        {
            // Md500 is the fallback: any value with no case below, such as Undefined, returns the
            // Md500 data. This read happens before the switch, so every call builds the Md500
            // object if it is missing, even when another model is asked for.
            HelicopterModelTypeDataBase ret = Md500DataInstance;
            // Each case reads the lazy property for its model, which may construct that model's
            // data object during this call.
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    ret = Ka52DataInstance;
                    break;
                case HelicopterModelType.Ka58:
                    ret = Ka58DataInstance;
                    break;
                case HelicopterModelType.Mi24:
                    ret = Mi24DataInstance;
                    break;
                case HelicopterModelType.Mi28:
                    ret = Mi28DataInstance;
                    break;
                case HelicopterModelType.Ah64:
                    ret = Ah64DataInstance;
                    break;
                case HelicopterModelType.Uh1:
                    ret = Uh1DataInstance;
                    break;
                case HelicopterModelType.Rah66:
                    ret = Rah66DataInstance;
                    break;
                case HelicopterModelType.As332:
                    ret = As332DataInstance;
                    break;
                case HelicopterModelType.Pah2:
                    ret = Pah2DataInstance;
                    break;
                case HelicopterModelType.Ah1W:
                    ret = Ah1WDataInstance;
                    break;
                case HelicopterModelType.Mi8:
                    ret = Mi8DataInstance;
                    break;
                // This case returns the same object as the fallback above.
                case HelicopterModelType.Md500:
                    ret = Md500DataInstance;
                    break;
                case HelicopterModelType.Ka50:
                    ret = Ka50DataInstance;
                    break;
                case HelicopterModelType.Uh60:
                    ret = Uh60DataInstance;
                    break;
                case HelicopterModelType.At99:
                    ret = At99DataInstance;
                    break;
                case HelicopterModelType.X2:
                    ret = X2DataInstance;
                    break;
                case HelicopterModelType.Ch14:
                    ret = Ch14DataInstance;
                    break;
                case HelicopterModelType.W3A:
                    ret = W3ADataInstance;
                    break;
                case HelicopterModelType.Lynx:
                    ret = LynxDataInstance;
                    break;
                case HelicopterModelType.Csh2:
                    ret = Csh2DataInstance;
                    break;
                case HelicopterModelType.Rah66Shambi:
                    ret = Rah66ShambiDataInstance;
                    break;
                case HelicopterModelType.Ka85:
                    ret = Ka85DataInstance;
                    break;
                case HelicopterModelType.Z10:
                    ret = Z10DataInstance;
                    break;
            }
            // The result is never null, because every branch and the fallback read a property that
            // builds its object when the field is empty.
            return ret;
        }

        /// <summary>
        /// The store product of the model; Undefined has none.
        /// </summary>
        public static Product? GetProductByHelicopterModelType(HelicopterModelType helicopterModelType)
        {
            // Undefined is screened out here because the lookup would otherwise return the Md500
            // data and its product.
            if (helicopterModelType == HelicopterModelType.Undefined)
            {
                return null;
            }
            // Every other value yields the Product of its data object, building the object if
            // needed; a value without a case in the switch gets the Md500 product.
            return GetHelicopterModelTypeData(helicopterModelType).Product;
        }

        /// <summary>
        /// Each property below follows the same pattern: check the backing field, construct the
        /// data object only when the field is null, store it, and return the stored instance. Later
        /// reads skip construction, so a data class constructor runs once per model between clears.
        /// </summary>
        private static Ka52Data Ka52DataInstance
        {
            get
            {
                // A null field covers both the very first read and the first read after
                // CleareAllHelicopter.
                if (ka52DataInstance == null)
                {
                    ka52DataInstance = new Ka52Data();
                }
                return ka52DataInstance;
            }
        }

        private static Ka58Data Ka58DataInstance
        {
            get
            {
                if (ka58DataInstance == null)
                {
                    ka58DataInstance = new Ka58Data();
                }
                return ka58DataInstance;
            }
        }

        private static Mi24Data Mi24DataInstance
        {
            get
            {
                if (mi24DataInstance == null)
                {
                    mi24DataInstance = new Mi24Data();
                }
                return mi24DataInstance;
            }
        }

        private static Mi28Data Mi28DataInstance
        {
            get
            {
                if (mi28DataInstance == null)
                {
                    mi28DataInstance = new Mi28Data();
                }
                return mi28DataInstance;
            }
        }

        private static Ah64Data Ah64DataInstance
        {
            get
            {
                if (ah64DataInstance == null)
                {
                    ah64DataInstance = new Ah64Data();
                }
                return ah64DataInstance;
            }
        }

        private static Uh1Data Uh1DataInstance
        {
            get
            {
                if (uh1DataInstance == null)
                {
                    uh1DataInstance = new Uh1Data();
                }
                return uh1DataInstance;
            }
        }

        private static Rah66Data Rah66DataInstance
        {
            get
            {
                if (rah66DataInstance == null)
                {
                    rah66DataInstance = new Rah66Data();
                }
                return rah66DataInstance;
            }
        }

        private static As332Data As332DataInstance
        {
            get
            {
                if (as332DataInstance == null)
                {
                    as332DataInstance = new As332Data();
                }
                return as332DataInstance;
            }
        }

        private static Pah2Data Pah2DataInstance
        {
            get
            {
                if (pah2DataInstance == null)
                {
                    pah2DataInstance = new Pah2Data();
                }
                return pah2DataInstance;
            }
        }

        private static Ah1WData Ah1WDataInstance
        {
            get
            {
                if (ah1WDataInstance == null)
                {
                    ah1WDataInstance = new Ah1WData();
                }
                return ah1WDataInstance;
            }
        }

        private static Mi8Data Mi8DataInstance
        {
            get
            {
                if (mi8DataInstance == null)
                {
                    mi8DataInstance = new Mi8Data();
                }
                return mi8DataInstance;
            }
        }

        /// <summary>
        /// This property is read on every GetHelicopterModelTypeData call as the default before the
        /// switch, so the Md500 object exists after the first lookup of any model.
        /// </summary>
        private static Md500Data Md500DataInstance
        {
            get
            {
                if (md500DataInstance == null)
                {
                    // Constructed at most once between clears, however many models are looked up.
                    md500DataInstance = new Md500Data();
                }
                return md500DataInstance;
            }
        }

        private static Ka50Data Ka50DataInstance
        {
            get
            {
                if (ka50DataInstance == null)
                {
                    ka50DataInstance = new Ka50Data();
                }
                return ka50DataInstance;
            }
        }

        private static Uh60Data Uh60DataInstance
        {
            get
            {
                if (uh60DataInstance == null)
                {
                    uh60DataInstance = new Uh60Data();
                }
                return uh60DataInstance;
            }
        }

        private static At99Data At99DataInstance
        {
            get
            {
                if (at99DataInstance == null)
                {
                    at99DataInstance = new At99Data();
                }
                return at99DataInstance;
            }
        }

        private static X2Data X2DataInstance
        {
            get
            {
                if (x2DataInstance == null)
                {
                    x2DataInstance = new X2Data();
                }
                return x2DataInstance;
            }
        }

        private static Ch14Data Ch14DataInstance
        {
            get
            {
                if (ch14DataInstance == null)
                {
                    ch14DataInstance = new Ch14Data();
                }
                return ch14DataInstance;
            }
        }

        private static W3AData W3ADataInstance
        {
            get
            {
                if (w3ADataInstance == null)
                {
                    w3ADataInstance = new W3AData();
                }
                return w3ADataInstance;
            }
        }

        private static LynxData LynxDataInstance
        {
            get
            {
                if (lynxDataInstance == null)
                {
                    lynxDataInstance = new LynxData();
                }
                return lynxDataInstance;
            }
        }

        private static Csh2Data Csh2DataInstance
        {
            get
            {
                if (csh2DataInstance == null)
                {
                    csh2DataInstance = new Csh2Data();
                }
                return csh2DataInstance;
            }
        }

        private static Rah66ShambiData Rah66ShambiDataInstance
        {
            get
            {
                if (rah66ShambiDataInstance == null)
                {
                    rah66ShambiDataInstance = new Rah66ShambiData();
                }
                return rah66ShambiDataInstance;
            }
        }

        private static Ka85Data Ka85DataInstance
        {
            get
            {
                if (ka85DataInstance == null)
                {
                    ka85DataInstance = new Ka85Data();
                }
                return ka85DataInstance;
            }
        }

        /// <summary>
        /// Z10 is the last model handled here. A model added to the enum needs a field, a property,
        /// a case in the switch and a line in CleareAllHelicopter; without its case, lookups of it
        /// fall back to Md500.
        /// </summary>
        private static Z10Data Z10DataInstance
        {
            get
            {
                if (z10DataInstance == null)
                {
                    z10DataInstance = new Z10Data();
                }
                return z10DataInstance;
            }
        }

        /// <summary>
        /// Drops every cached data object by nulling its field and rebuilds nothing here. The next
        /// lookup of each model constructs a new instance, so references taken before this call
        /// keep pointing at the old objects.
        /// </summary>
        public static void CleareAllHelicopter()
        {
            ka52DataInstance = null;
            ka58DataInstance = null;
            mi24DataInstance = null;
            mi28DataInstance = null;
            ah64DataInstance = null;
            uh1DataInstance = null;
            rah66DataInstance = null;
            as332DataInstance = null;
            pah2DataInstance = null;
            ah1WDataInstance = null;
            mi8DataInstance = null;
            md500DataInstance = null;
            ka50DataInstance = null;
            uh60DataInstance = null;
            at99DataInstance = null;
            x2DataInstance = null;
            ch14DataInstance = null;
            w3ADataInstance = null;
            lynxDataInstance = null;
            csh2DataInstance = null;
            rah66ShambiDataInstance = null;
            ka85DataInstance = null;
            // This list covers all 23 fields. A field left out would keep returning its old object
            // after a clear.
            z10DataInstance = null;
        }
    }
}
