/*
 * Replaces the camera's rendered image with a full-screen quad drawn by a material built from the
 * assigned shader, passing it the camera's frustum corners, camera-to-world matrix and position so
 * the shader can cast a ray per pixel. With no shader, the source image is copied to the
 * destination unchanged. It also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class RaymarchCamera : MonoBehaviour {
    [SerializeField]
    private Shader _shader;
    public Material _raymarchMaterial 
    {
        get
        {
            // Built lazily on first use and flagged so it is neither shown in the hierarchy nor
            // saved with the scene.
            if(!_raymarchMat && _shader)
            {
                _raymarchMat = new Material(_shader);
                _raymarchMat.hideFlags = HideFlags.HideAndDontSave;
            }
            Debug.Log("Get returns");
            return _raymarchMat;
        }
    }

    public Camera _camera
    {
        get
        {
            if (!_cam)
            {
                _cam = GetComponent<Camera>();
            }
            return _cam;
        }
    }
    private Material _raymarchMat;
    private Camera _cam;

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (!_raymarchMaterial){
            Graphics.Blit(source, destination);
            return;
        }

        _raymarchMaterial.SetMatrix("_CamFrustum", CamFrustum(_camera));
        _raymarchMaterial.SetMatrix("_CamToWorldMatrix", _camera.cameraToWorldMatrix);
        _raymarchMaterial.SetVector("_CamWorldSpace", _camera.transform.position);

        RenderTexture.active = destination;
        

        GL.PushMatrix();
        GL.LoadOrtho();
        _raymarchMaterial.SetPass(0);
        // The quad spans the whole 0 to 1 orthographic screen, and each corner's texture
        // coordinate lets the shader tell the four corners apart.
        GL.Begin(GL.QUADS); 
       
        //BL
        GL.MultiTexCoord2(0, 0.0f, 0.0f);
        GL.Vertex3(0.0f, 0.0f, 1.0f);

        //BR
        GL.MultiTexCoord2(0, 1.0f, 0.0f);
        GL.Vertex3(1.0f, 0.0f, 1.0f);
        //TR
        GL.MultiTexCoord2(0, 1.0f, 1.0f);
        GL.Vertex3(1.0f, 1.0f, 1.0f);
        //TL
        GL.MultiTexCoord2(0, 0.0f, 1.0f);
        GL.Vertex3(0.0f, 1.0f, 1.0f);

        GL.End();
        GL.PopMatrix();
    }
    private Matrix4x4 CamFrustum(Camera cam)
    {
        Matrix4x4 frustum = Matrix4x4.identity;
        // Half the view height at distance one: a 60 degree field of view gives tan(30°) ≈ 0.577,
        // and a 16:9 aspect makes the half width about 1.03.
        float halfHeight = Mathf.Tan((cam.fieldOfView * 0.5f) * Mathf.Deg2Rad);


        Vector3 goRight = Vector3.right * halfHeight  * cam.aspect;
        Vector3 goUp = Vector3.up * halfHeight;
        // Corners point along negative forward, the view direction in camera space, so multiplying
        // them by cameraToWorldMatrix yields world-space view directions.
        Vector3 TL = (-Vector3.forward - goRight + goUp);
        Vector3 TR = (-Vector3.forward + goRight + goUp);
        Vector3 BR = (-Vector3.forward + goRight - goUp);
        Vector3 BL = (-Vector3.forward - goRight - goUp);

        // Row order is top-left, top-right, bottom-right, bottom-left.
        frustum.SetRow(0,TL);
        frustum.SetRow(1,TR);
        frustum.SetRow(2,BR);
        frustum.SetRow(3,BL);
        return frustum;

    }    
}
