/*
 * Gives a role's renderer its own copies of its materials, chooses a role shader for the current
 * render level, and writes effect settings into each copy. The settings are the effect ID and edge
 * flag in _FunctionVector, the main, function and reflection textures, and the dissolve time.
 * Start clones, sets the shader, then either starts the dissolve or applies the effect.
 * resetEffect, resetShader, playDissolved and playBright each clone again through myAwake before
 * writing, and the previous copies are destroyed. While a dissolve plays, Update advances its time
 * each frame and pushes it into every copy.
 */
using UnityEngine;

public class SandyRoleMaterial : MonoBehaviour
{
        /// <summary>
        /// Compared with the SandyRoleEffectEnum effect IDs and written as _FunctionVector.x.
        /// </summary>
        public int _effectID = 0;
        public bool _isAlphaBlend = false;
        public bool _bEdge = false;
        public bool _bOutLine;
        public bool _inBattle;
    /// <summary>
    /// Takes effect only together with isCreateRoleState at the high render level, where it selects
    /// the alpha-blend role shader.
    /// </summary>
    public bool isCreateRoleAlphaBlend;
        public bool isNewShader = false;
	/// <summary>
	/// Set through isCreateRoleState, whose setter reapplies the shader and the effect at once.
	/// </summary>
	private bool _isCreateRoleState = false;

	public Texture2D mainTex;
	public Texture2D specTex;
	public Texture2D dissTex;
	public Texture2D reflTex;
	/// <summary>
	/// Extra diffuse textures; selection index 0 means mainTex and index i means diffuseTexs[i-1].
	/// </summary>
	public Texture2D[]	diffuseTexs;
	private int		 useDiffuseTexIndex = 0;

		public int effectID {
				get {
					return _effectID;
				}
				set {
						_effectID= value; 
				}
		}
		
		public bool isAlphaBlend {
				get {
						return _isAlphaBlend;
				}
				set {
						_isAlphaBlend = value;
				}
		}
		
		public bool bEdge {
				get {
						return _bEdge;
				}
				set {
						_bEdge = value;
				}
		}
		
		public bool bOutLine {
				get {
						return _bOutLine;
				}
				set {
						_bOutLine = value;
				}
		}

		public bool inBattle {
				get {
						return _inBattle;
				}
				set {
						_inBattle = value;
				}
		}

		/// <summary>
		/// Unlike the other properties, setting this one calls resetEffect(true), so the shader is
		/// chosen again immediately.
		/// </summary>
		public bool isCreateRoleState {
				get {
						return _isCreateRoleState;
				}
				set {
						_isCreateRoleState = value;
						resetEffect(true);
				}
		}
		
		private Renderer _renderer;
		private Material[] _materials;
		
		/// <summary>
		/// Holds -1 while idle; during a dissolve it counts up from 0 and stops once it reaches
		/// 1.2.
		/// </summary>
		private float _DissolvedTime = -1f;
		private string _FunctionVectorName = "_FunctionVector";
		private string _DissolvedTimeName = "_DissolvedTime";
        private string _BrightFilterName = "_BrightFilter";
        private string _MainTexName = "_MainTex";
		private string _FuncTexName = "_FuncTex";
		private string _ReflTexName = "_ReflTex";
		
		private bool _bPlayingDissolved = false;
        private bool _bPlayingBright = false;
        private float _brightFilter = 0;

		// Use this for initialization
		void Start ()
		{
			myAwake();
			resetShader();
			
			if (effectID == SandyRoleEffectEnum.Effect_Dissolved) {				
				playDissolved();
			}
			else {				
				resetEffect(false);
			}
		}
		
		/// <summary>
		/// Takes the skinned renderer first, then the mesh renderer. Each call copies the
		/// renderer's current materials and assigns the copies back, replacing the previous
		/// _materials, whose copies are destroyed.
		/// </summary>
		void myAwake() {
				_renderer = GetComponent<SkinnedMeshRenderer>();
								                
                if (_renderer == null)
                {
                    _renderer = GetComponent<MeshRenderer>();
                }
		
				
				if(_renderer!=null && _renderer.sharedMaterials != null ) {
						Material[] _oldMaterials = _materials;
						// Clones are made from the current shared materials, which after the first
						// call are the previous copies, so values already written to them carry
						// over.
						_materials = new Material[_renderer.sharedMaterials.Length];
						for ( int i=0; i< _renderer.sharedMaterials.Length ; i++ ) {
								Material _mm = new Material(_renderer.sharedMaterials[i]);
					        _materials[i] = _mm ;
						}
						_renderer.sharedMaterials = _materials;
						if (_oldMaterials != null) {
								for (int i = 0; i < _oldMaterials.Length; i++) {
										Destroy(_oldMaterials[i]);
								}
						}
				}
		}
		
	
		/// <summary>
		/// Counts mainTex as one choice: three diffuseTexs give 4, and null gives 1.
		/// </summary>
		public int	getDiffuseTexNum(){
			if(diffuseTexs==null){
				return 1;
			}
			return diffuseTexs.Length+1;
		}

		public void setUseDiffuseIndex( int index ){
			if(diffuseTexs==null){
				useDiffuseTexIndex = 0;
			}

			// Valid indexes run from 0 to Length inclusive. For example, with two textures, 2
			// selects diffuseTexs[1], while 3 is ignored and the previous index is kept. The
			// effect is reapplied either way.
			if( diffuseTexs!=null && index <= diffuseTexs.Length && index >=0 ){
				useDiffuseTexIndex = index;
			}
			resetEffect( false );
		}

		// Update is called once per frame
		void Update ()
		{		
				if (_bPlayingDissolved) {
                    if (_materials == null)
                        return;

                    // Adding Time.deltaTime makes the dissolve take about 1.2 seconds whatever the
                    // frame rate.
                    _DissolvedTime = _DissolvedTime + Time.deltaTime;
                    for (int i = 0; i < _materials.Length; ++i)
                    {
                        updateOne(_materials[i]);
                    }
                    // The reset to -1 is not written to the materials, which keep the last time
                    // until the next resetEffect.
                    if (_DissolvedTime >= 1.2)
                    {
                        _bPlayingDissolved = false;
                        _DissolvedTime = -1;
                    }
				}        
		}

        
        /// <summary>
        /// Update advances the dissolve time by the frame delta, once a frame for all materials.
        /// Once it reaches 1.2 the dissolve stops and the time is reset to -1.
        /// </summary>
        void updateOne(Material _material)
        {
            if (_material == null)
                return;
            _material.SetFloat(_DissolvedTimeName, _DissolvedTime);
        }

		/// <summary>
		/// Passing false skips shader reselection and keeps the shader already on the copies.
		/// </summary>
		public void resetEffect ( bool bResetShader = true ){
			myAwake();
				
			if( bResetShader )
				resetShader();

				Vector4 _FunctionVector = new Vector4();
				_FunctionVector.x = effectID;			 
				// y carries bEdge as 1 or 0, matching what resetShaderOne writes.
				if (bEdge == true) {
						_FunctionVector.y = 1;
				} else {
						_FunctionVector.y = 0;
				}
				if( _materials == null )
						return;
			for (int i = 0; i < _materials.Length; ++i)
			{
				resetEffectOne ( _materials[i], _FunctionVector );
			}
		}

		void resetEffectOne(Material _material,Vector4 _FunctionVector) {
				if (_material == null)
						return;
				_material.SetVector(_FunctionVectorName, _FunctionVector);  
		
			// The selected texture wins: mainTex at index 0, else diffuseTexs[index-1]. The
			// material's own _MainTex is kept only when that is null.
			Texture _texture = mainTex;
						if( useDiffuseTexIndex>0 && useDiffuseTexIndex <= diffuseTexs.Length ){
							_texture = diffuseTexs[ useDiffuseTexIndex - 1 ];
						}
				if (_texture == null) {
						_texture = (Texture)_material.GetTexture(_MainTexName);
				}
		
				// Any other effect ID leaves the textures as they are; only _FunctionVector is
				// updated.
				if (effectID == SandyRoleEffectEnum.Effect_Default) {
						_material.SetTexture(_MainTexName, _texture);
				} else if (effectID == SandyRoleEffectEnum.Effect_BlinnPhong) {            
						_material.SetTexture(_MainTexName, _texture);            
						_material.SetTexture(_FuncTexName, specTex);
						_material.SetTexture(_ReflTexName, reflTex);
			
				} else if (effectID == SandyRoleEffectEnum.Effect_Dissolved) {					
						_material.SetTexture(_MainTexName, _texture);						
						_material.SetTexture(_FuncTexName, dissTex);
            			// Writing the current time keeps a dissolve's progress when the effect is
            			// reapplied mid-play.
            			_material.SetFloat(_DissolvedTimeName, _DissolvedTime);                
				}
		}
		public void playDissolved()
		{
				// Forces the dissolve effect and restarts its clock; Update then drives it to the
				// end.
				effectID = SandyRoleEffectEnum.Effect_Dissolved;
				_DissolvedTime = 0f;
				_bPlayingDissolved = true;
				resetEffect(false);
		}
        
        public void playBright()
        {
            // Clones the materials and sets the bright filter back to 0.
            myAwake();
            _bPlayingBright = true;
            _brightFilter = 0;
        }
		
		public void resetShader ()
		{
				myAwake();
				if( _materials == null )
					return;
				for (int i = 0; i < _materials.Length; ++i)
				{
					resetShaderOne ( _materials[i] );
				}
		}
		
		void resetShaderOne(Material _material){	
				if (_material == null)
						return;
                // With isNewShader, the material keeps its own shader, reloaded by name through
                // ShaderManager.
                if (!isNewShader)
                {
                    // The high level chooses among the create-role, alpha-blend and plain role
                    // shaders. The medium and low levels choose only by isAlphaBlend, and any
                    // other level leaves the shader unchanged.
                    if (SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_H)
                    {
                        // Create-role alpha blend takes priority over isAlphaBlend; bOutLine picks
                        // the same shader on both of its branches.
                        if (isCreateRoleAlphaBlend && isCreateRoleState)
                        {
                            _material.shader = ShaderManager.Find("sandy/SandyRoleShaderAlphaBlend");
                        }
                        else if (isAlphaBlend)
                        {
                            if (bOutLine)
                            {
                                _material.shader = ShaderManager.Find("sandy/SandyRoleShaderAlphaBlend");
                            }
                            else
                            {
                                _material.shader = ShaderManager.Find("sandy/SandyRoleShaderAlphaBlend");
                            }
                        }
                        else
                        {
                            if (bOutLine)
                            {
                                _material.shader = ShaderManager.Find("sandy/SandyRoleShader");
                            }
                            else
                            {
                                _material.shader = ShaderManager.Find("sandy/SandyRoleShader");
                            }
                        }
                    }
                    else if (SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_M)
                    {
                        if (isAlphaBlend)
                        {
                            _material.shader = ShaderManager.Find("sandy/SandyRoleShaderAlphaBlend_m");
                        }
                        else
                        {
                            _material.shader = ShaderManager.Find("sandy/SandyRoleShader_m");
                        }
                    }
                    else if (SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_L)
                    {
                        if (isAlphaBlend)
                        {
                            _material.shader = ShaderManager.Find("sandy/SandyRoleShaderAlphaBlend_l");
                        }
                        else
                        {
                            _material.shader = ShaderManager.Find("sandy/SandyRoleShader_l");
                        }
                    }
                }
                else
                {
                    _material.shader = ShaderManager.Find(_material.shader.name);
                }

				// Writes the same vector resetEffect writes, so calling resetShader alone still
				// leaves the effect ID and edge flag in place.
				Vector4 _FunctionVector = new Vector4();
				_FunctionVector.x = effectID;
		
				if (bEdge == true) {
						_FunctionVector.y = 1;
				} else {
						_FunctionVector.y = 0;
				}
				_material.SetVector(_FunctionVectorName, _FunctionVector);  
		}
}
