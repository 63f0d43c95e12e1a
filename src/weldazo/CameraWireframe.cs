/*
 * Draws this camera's view as wireframe while doEffect is on, and turns wireframe off after every
 * render.
 */
using UnityEngine;

namespace weldazo
{
    public class CameraWireframe : MonoBehaviour
    {
        public bool doEffect;

        void OnPreRender()
        {
            if (doEffect)
            {
                GL.wireframe = true;
            }
               
        }

        void OnPostRender()
        {
            GL.wireframe = false;
        }
    }
}
