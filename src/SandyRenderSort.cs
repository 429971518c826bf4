/*
 * Applies the inspector's sorting layer name and order to this object's Renderer on Awake, on
 * Start and on every inspector change.
 */
using UnityEngine;

public class SandyRenderSort : MonoBehaviour
{
        public string layerName;
        public int order = 0;
        
        Renderer rend;
        
        void resetSort() {
                
           
                rend = GetComponent<Renderer>();
                if (rend == null)
                        return;

                
                rend.sortingLayerName = layerName;
                rend.sortingOrder = order;
                // Offsets the shared material's render queue from its shader's queue, e.g. order 5
                // on queue 3000 gives 3005; this changes every renderer that shares the material.
                if (SandyLuaIO.renderSort_flag) {                        
                        rend.sharedMaterial.renderQueue = order + rend.sharedMaterial.shader.renderQueue;
                }
                
        }
        
        // Use this for initialization
        void Start ()
        {        
                resetSort();
        }
        
        // Awake is called when the script instance is being loaded.  
        void Awake ()  
        {  
                resetSort();  
        }
        public void OnValidate() {
                resetSort();
        }
}
