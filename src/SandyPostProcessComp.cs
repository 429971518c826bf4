/*
 * Camera image effect that adds bloom. The source is downsampled with shader pass 1 and blurred by
 * passes 2 and 3, blurIterations times. Pass 0 then draws the source to the destination with the
 * blurred texture bound as _Bloom. The material is static: the first instance's Start creates it,
 * and every instance shares it.
 */
using UnityEngine;

public class SandyPostProcessComp : MonoBehaviour
{        
    public SandyPostProcessComp()
    { 
    }
   
    private static Material s_ppMaterial;    
    
    public bool _bEnableBloom = true;    
            
    public bool bEnableBloom
    {
        get { return _bEnableBloom; }
        set { _bEnableBloom = value; }
    }
        
    [Range(1, 4)]
    public int blurIterations = 1;
            
    [Range(2, 4)]
    public int downsampleSize = 2;
        
    
    void Start()
    {
        if (s_ppMaterial == null)
        {
            Shader shader = ShaderManager.Find("sandy/SandyPostProcessShader");
            s_ppMaterial = new Material(shader);
        }
        
    }

    void Update()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }
    
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {        
        // With bloom off, the frame is copied through unchanged.
        if (!bEnableBloom)
        {
            Graphics.Blit(source, destination);
            return;
        }
        // For example, a 1920x1080 source with downsampleSize 2 is blurred at 960x540.
        int width = source.width / downsampleSize;
        int height = source.height / downsampleSize;        
          
        RenderTexture tex1 = RenderTexture.GetTemporary(width, height, 0, source.format);
        tex1.filterMode = FilterMode.Bilinear;        
        Graphics.Blit(source, tex1, s_ppMaterial, 1);

        for (int pass = 0; pass < blurIterations; ++pass)
        {
            RenderTexture tex2 = RenderTexture.GetTemporary(width, height, 0, source.format);
            tex2.filterMode = FilterMode.Bilinear;
            Graphics.Blit(tex1, tex2, s_ppMaterial, 2);//horizontal blur
            // Each intermediate is released as soon as the next one holds its result, so at most
            // two temporaries are held at once; the last one is released after the final blit.
            RenderTexture.ReleaseTemporary(tex1);
            tex1 = tex2;
            tex2 = RenderTexture.GetTemporary(width, height, 0, source.format);
            tex2.filterMode = FilterMode.Bilinear;
            Graphics.Blit(tex1, tex2, s_ppMaterial, 3);//vertical blur				
            RenderTexture.ReleaseTemporary(tex1);
            tex1 = tex2;
        }

        s_ppMaterial.SetTexture("_Bloom", tex1);
        Graphics.Blit(source, destination, s_ppMaterial, 0);

        RenderTexture.ReleaseTemporary(tex1);
    }
}
