/// <summary>
/// Prepares and runs a spawned effect hierarchy. On initialisation it indexes the AudioSources on
/// its own object by clip name and turns the sounds entries into delayed EffectSound schedules. It
/// also trims particle counts, emission rates, bursts and the optional child parts g, z and q
/// according to SandyCore.renderLevel. Each unpaused Update refreshes the sound setting and polls
/// every schedule with the last pause duration, and it can destroy an unparented object, end a
/// timed UI effect or finish a frame countdown. EffectSound reports playback back through
/// dispachStartPlay and dispachStopPlay, which send app events via SandyCore.game.
/// </summary>
public class EffectInfoEditor : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Bucket for the renderers and SandyRenderSort components that share one sorting order.
    /// Because it is a struct, layer_resetCompLayerByLayer has to store each modified copy back
    /// into its SortedList.
    /// </summary>
    private struct layerStructEffect {

        public System.Collections.Generic.List<UnityEngine.Renderer> listRender;

        public System.Collections.Generic.List<SandyRenderSort> listSandyRenderSort;
    }

    public int order;

    /// <summary>
    /// When true, Update deactivates the object once time seconds have passed since it was enabled.
    /// </summary>
    public bool isUIEffect;

    /// <summary>
    /// Lifetime in seconds for UI effects; zero or less turns the limit off.
    /// </summary>
    public float time;

    public bool repeat;

    /// <summary>
    /// Entries look like clipName,delay. For example "hit,0.5" starts the AudioSource on this
    /// object whose clip is named hit 0.5 seconds after the schedule is first polled while active.
    /// Entries without a comma are logged and skipped, and a non-positive delay or an unknown clip
    /// is dropped silently.
    /// </summary>
    public string[] sounds;

    /// <summary>
    /// Maps clip name to AudioSource and is filled in _init from this object only, not from
    /// children. Clip names must be unique there, because Dictionary.Add throws on a repeated key.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, UnityEngine.AudioSource> dict = new System.Collections.Generic.Dictionary<string, UnityEngine.AudioSource>();

    private System.Collections.Generic.List<EffectSound> soundls = new System.Collections.Generic.List<EffectSound>();

    /// <summary>
    /// Refreshed from SandyLuaIO.effect_sound_enabled in Awake and in each unpaused Update.
    /// EffectSound reads it to decide between playing and stopping.
    /// </summary>
    public bool soundEnabled = true;

    /// <summary>
    /// Holds Time.time while paused, and resume turns it into the length of the most recent pause,
    /// which EffectSound.check subtracts from elapsed time. Example: a sound due 6 s after polling
    /// began at 0, paused from 2 to 5, fires once Time.time passes 9.
    /// </summary>
    private float pauseTime;

    /// <summary>
    /// Frame countdown: each counted Update decrements it, and the object deactivates when it
    /// reaches zero, so 3 means on the third Update.
    /// </summary>
    public int preCacheDisTime;

    private bool _init_ed;

    /// <summary>
    /// Counts unpaused Updates and is never reset, so an object that loses its parent after more
    /// than 60 such frames is destroyed on the next one.
    /// </summary>
    public int update_n;

    /// <summary>
    /// Shared by all instances: true defers _init to Start and false runs it in Awake. The _init_ed
    /// guard keeps it to one run either way.
    /// </summary>
    public static bool flag = true;

    /// <summary>
    /// While set, Update returns before doing anything, so the sound schedules, the UI timer and
    /// both counters freeze.
    /// </summary>
    public bool isPauseing;

    /// <summary>
    /// Set to Time.time in OnEnable and to 0 in OnDisable; the UI time limit applies only while it
    /// is positive.
    /// </summary>
    public float startTime;

    /// <summary>
    /// Created on first use and then reused, so every dispatch overwrites the same event object's
    /// data fields.
    /// </summary>
    private SandyEvent stopPlayEvent;

    private SandyEvent startPlayEvent;

    /// <summary>
    /// Changes the shared material, so every renderer using that material is affected, not only
    /// this effect.
    /// </summary>
    private void setMaterialUIMVP(UnityEngine.Material m) {
        m.shader = ShaderManager.Find("sandy/SandyEffectShaderOpaque");
    }

    /// <summary>
    /// Walks skinned, mesh and particle renderers, inactive children included. Those whose shared
    /// material already uses sandy/SandyEffectShaderOpaque get that shader re-fetched through
    /// ShaderManager and move to the swf layer, and all others move to the ui layer. Renderers
    /// without a material keep their layer.
    /// </summary>
    public void resetEffectFlower() {
        foreach (UnityEngine.SkinnedMeshRenderer skinned in GetComponentsInChildren<UnityEngine.SkinnedMeshRenderer>(true)) {
            UnityEngine.Material material = skinned.sharedMaterial;
            if (material == null) {
                continue;
            }
            if (material.shader.name == "sandy/SandyEffectShaderOpaque") {
                setMaterialUIMVP(material);
                skinned.gameObject.layer = LayerEnum.swf;
            } else {
                skinned.gameObject.layer = LayerEnum.ui;
            }
        }
        foreach (UnityEngine.MeshRenderer meshRenderer in GetComponentsInChildren<UnityEngine.MeshRenderer>(true)) {
            UnityEngine.Material material = meshRenderer.sharedMaterial;
            if (material == null) {
                continue;
            }
            if (material.shader.name == "sandy/SandyEffectShaderOpaque") {
                setMaterialUIMVP(material);
                meshRenderer.gameObject.layer = LayerEnum.swf;
            } else {
                meshRenderer.gameObject.layer = LayerEnum.ui;
            }
        }
        foreach (UnityEngine.ParticleSystem particle in GetComponentsInChildren<UnityEngine.ParticleSystem>(true)) {
            UnityEngine.Renderer particleRenderer = particle.GetComponent<UnityEngine.Renderer>();
            if (particleRenderer == null) {
                continue;
            }
            UnityEngine.Material material = particleRenderer.sharedMaterial;
            if (material == null) {
                continue;
            }
            if (material.shader.name == "sandy/SandyEffectShaderOpaque") {
                setMaterialUIMVP(material);
                particle.gameObject.layer = LayerEnum.swf;
            } else {
                particle.gameObject.layer = LayerEnum.ui;
            }
        }
    }

    /// <summary>
    /// Renumbers sorting orders to consecutive values above baseLayer while keeping their relative
    /// order. Example: with baseLayer 100, renderers at 5, -2 and 5 plus a SandyRenderSort at 10
    /// become 101 for -2, 102 for both 5s and 103 for 10. A renderer and a SandyRenderSort with
    /// equal values share one group and stay equal.
    /// </summary>
    public void layer_resetCompLayerByLayer(int baseLayer) {
        System.Collections.Generic.SortedList<int, layerStructEffect> byOrder = new System.Collections.Generic.SortedList<int, layerStructEffect>();
        UnityEngine.Renderer[] renderers = GetComponentsInChildren<UnityEngine.Renderer>(true);
        SandyRenderSort[] renderSorts = GetComponentsInChildren<SandyRenderSort>(true);
        for (int i = 0; i < renderers.Length; i++) {
            UnityEngine.Renderer rend = renderers[i];
            layerStructEffect entry;
            // A missing key yields a default struct whose lists are null, and the next check fills
            // them in.
            if (!byOrder.ContainsKey(rend.sortingOrder)) {
                entry = default(layerStructEffect);
            } else {
                entry = byOrder[rend.sortingOrder];
            }
            if (entry.listRender == null) {
                entry.listRender = new System.Collections.Generic.List<UnityEngine.Renderer>();
            }
            entry.listRender.Add(rend);
            // The write-back is needed because entry is a copy of the struct stored in the list.
            byOrder[rend.sortingOrder] = entry;
        }
        for (int i = 0; i < renderSorts.Length; i++) {
            SandyRenderSort sort = renderSorts[i];
            layerStructEffect entry;
            if (!byOrder.ContainsKey(sort.order)) {
                entry = default(layerStructEffect);
            } else {
                entry = byOrder[sort.order];
            }
            if (entry.listSandyRenderSort == null) {
                entry.listSandyRenderSort = new System.Collections.Generic.List<SandyRenderSort>();
            }
            entry.listSandyRenderSort.Add(sort);
            byOrder[sort.order] = entry;
        }
        // SortedList enumerates keys in ascending order, and baseLayer is raised before use, so
        // the lowest group gets baseLayer plus one.
        foreach (System.Collections.Generic.KeyValuePair<int, layerStructEffect> pair in byOrder) {
            baseLayer++;
            layerStructEffect entry = pair.Value;
            if (entry.listRender != null) {
                for (int i = 0; i < entry.listRender.Count; i++) {
                    entry.listRender[i].sortingOrder = baseLayer;
                }
            }
            if (entry.listSandyRenderSort != null) {
                for (int i = 0; i < entry.listSandyRenderSort.Count; i++) {
                    entry.listSandyRenderSort[i].order = baseLayer;
                }
            }
        }
    }

    /// <summary>
    /// Swaps the shader on the shared materials of skinned renderers whose shader name matches
    /// exactly. Null materials or shaders are skipped.
    /// </summary>
    public void replaceShader_SkinnedMeshRenderer(string oldShaderName, string newShaderName) {
        foreach (UnityEngine.SkinnedMeshRenderer skinned in GetComponentsInChildren<UnityEngine.SkinnedMeshRenderer>(true)) {
            UnityEngine.Material material = skinned.sharedMaterial;
            if (material == null || material.shader == null) {
                continue;
            }
            if (material.shader.name == oldShaderName) {
                material.shader = ShaderManager.Find(newShaderName);
            }
        }
    }

    /// <summary>
    /// Same as the skinned version, for MeshRenderer components.
    /// </summary>
    public void replaceShader_MeshRenderer(string oldShaderName, string newShaderName) {
        foreach (UnityEngine.MeshRenderer meshRenderer in GetComponentsInChildren<UnityEngine.MeshRenderer>(true)) {
            UnityEngine.Material material = meshRenderer.sharedMaterial;
            if (material == null || material.shader == null) {
                continue;
            }
            if (material.shader.name == oldShaderName) {
                material.shader = ShaderManager.Find(newShaderName);
            }
        }
    }

    /// <summary>
    /// Particle version: systems without a Renderer component or a material are skipped.
    /// </summary>
    public void replaceShader_ParticleSystem(string oldShaderName, string newShaderName) {
        foreach (UnityEngine.ParticleSystem particle in GetComponentsInChildren<UnityEngine.ParticleSystem>(true)) {
            UnityEngine.Renderer particleRenderer = particle.GetComponent<UnityEngine.Renderer>();
            if (particleRenderer == null) {
                continue;
            }
            UnityEngine.Material material = particleRenderer.sharedMaterial;
            if (material == null) {
                continue;
            }
            if (material.shader.name == oldShaderName) {
                material.shader = ShaderManager.Find(newShaderName);
            }
        }
    }

    /// <summary>
    /// Drops the clip references from the indexed AudioSources, then releases both collections.
    /// </summary>
    private void OnDestroy() {
        foreach (System.Collections.Generic.KeyValuePair<string, UnityEngine.AudioSource> pair in dict) {
            pair.Value.clip = null;
        }
        dict.Clear();
        dict = null;
        soundls.Clear();
        soundls = null;
    }

    /// <summary>
    /// Copies the global sound setting first, so _init and EffectSound start from the current
    /// value.
    /// </summary>
    private void Awake() {
        soundEnabled = SandyLuaIO.effect_sound_enabled;
        if (!flag) {
            _init();
        }
    }

    private void Start() {
        if (flag) {
            _init();
        }
    }

    private void _init() {
        if (_init_ed) {
            return;
        }
        _init_ed = true;
        // Only AudioSources that have a clip are indexed, and they are stopped at once when effect
        // sounds are off.
        UnityEngine.AudioSource[] audioSources = GetComponents<UnityEngine.AudioSource>();
        for (int i = 0; i < audioSources.Length; i++) {
            if (audioSources[i].clip != null) {
                dict.Add(audioSources[i].clip.name, audioSources[i]);
                if (!SandyLuaIO.effect_sound_enabled) {
                    audioSources[i].Stop();
                }
            }
        }
        if (sounds != null) {
            for (int i = 0; i < sounds.Length; i++) {
                string entry = sounds[i];
                if (string.IsNullOrEmpty(entry)) {
                    continue;
                }
                string[] parts = entry.Split(',');
                if (parts.Length >= 2) {
                    float delay = float.Parse(parts[1]);
                    string clipName = parts[0];
                    if (!string.IsNullOrEmpty(clipName) && delay > 0f && dict.ContainsKey(clipName)) {
                        EffectSound sound = new EffectSound();
                        sound.effect = this;
                        sound.time = delay;
                        sound.audioSc = dict[clipName];
                        soundls.Add(sound);
                    }
                } else {
                    SandyDebug.LogWarning(new object[] { "effect sound error", gameObject.name, entry });
                }
            }
        }
        // Active children only, so particle systems under inactive objects keep their full
        // settings.
        UnityEngine.ParticleSystem[] particles = GetComponentsInChildren<UnityEngine.ParticleSystem>();
        for (int k = 0; k < particles.Length; k++) {
            UnityEngine.ParticleSystem.MainModule main = particles[k].main;
            // Systems under 10 particles are left alone, and larger ones are capped at 30 and then
            // scaled. Example: 50 becomes 30, then 15 at render level 2 or 3 at level 1.
            if (main.maxParticles >= 10) {
                if (main.maxParticles > 30) {
                    main.maxParticles = 30;
                }
                if (SandyCore.renderLevel == 2) {
                    main.maxParticles = UnityEngine.Mathf.FloorToInt(ConvertUtils.intTofloat(main.maxParticles) * 0.5f);
                } else if (SandyCore.renderLevel == 1) {
                    main.maxParticles = UnityEngine.Mathf.FloorToInt(ConvertUtils.intTofloat(main.maxParticles) * 0.1f);
                }
            }
            // Constant rates above 10 are scaled and floored: 25 becomes 15 at level 2 or 2 at
            // level 1.
            if (particles[k].emission.rateOverTime.constant > 10f) {
                UnityEngine.ParticleSystem.EmissionModule emission = particles[k].emission;
                UnityEngine.ParticleSystem.MinMaxCurve rate = emission.rateOverTime;
                if (SandyCore.renderLevel == 2) {
                    rate.constant = UnityEngine.Mathf.FloorToInt(rate.constant * 0.6f);
                } else if (SandyCore.renderLevel == 1) {
                    rate.constant = UnityEngine.Mathf.FloorToInt(rate.constant * 0.1f);
                }
                emission.rateOverTime = rate;
            }
            int burstTotal = particles[k].emission.burstCount;
            // The break makes the body run at most once, and only when the system has at least one
            // burst. It scales every burst whose max count is 10 or more, so 20 becomes 10 at
            // level 2 or 2 at level 1, and writes the bursts back only if one changed.
            for (int s = 0; s < burstTotal; s++) {
                if (s > particles.Length - 1) {
                    continue;
                }
                UnityEngine.ParticleSystem.EmissionModule burstEmission = particles[k].emission;
                bool changed = false;
                UnityEngine.ParticleSystem.Burst[] bursts = new UnityEngine.ParticleSystem.Burst[burstEmission.burstCount];
                burstEmission.GetBursts(bursts);
                for (int w = 0; w < bursts.Length; w++) {
                    if (bursts[w].maxCount >= 10) {
                        if (SandyCore.renderLevel == 2) {
                            bursts[w].maxCount = SandyMathUtils.floatToShort(SandyMathUtils.shortToFloat(bursts[w].maxCount) * 0.5f);
                            changed = true;
                        } else if (SandyCore.renderLevel == 1) {
                            bursts[w].maxCount = SandyMathUtils.floatToShort(SandyMathUtils.shortToFloat(bursts[w].maxCount) * 0.1f);
                            changed = true;
                        }
                    }
                }
                if (changed) {
                    burstEmission.SetBursts(bursts);
                }
                break;
            }
        }
        // Optional direct children named g, z and q are switched off by render level: L hides g
        // and z, M hides g, and H hides q. A missing child is ignored.
        UnityEngine.Transform partG = transform.Find("g");
        UnityEngine.Transform partZ = transform.Find("z");
        UnityEngine.Transform partQ = transform.Find("q");
        if (SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_L) {
            if (partG != null) {
                partG.gameObject.SetActive(false);
            }
            if (partZ != null) {
                partZ.gameObject.SetActive(false);
            }
        } else if (SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_M) {
            if (partG != null) {
                partG.gameObject.SetActive(false);
            }
        } else if (SandyCore.renderLevel == SandyRoleEffectEnum.RenderLevel_H && partQ != null) {
            partQ.gameObject.SetActive(false);
        }
    }

    public void Update() {
        // Exact float comparison: only an x position of exactly 10000 skips the frame, and while
        // it does, update_n and preCacheDisTime stop advancing.
        if (transform.position.x == 10000f) {
            return;
        }
        if (isPauseing) {
            return;
        }
        soundEnabled = SandyLuaIO.effect_sound_enabled;
        // The check runs before the increment, so an object that stays unparented is destroyed on
        // its 62nd counted Update. Destroy is deferred, so the rest of this Update still runs.
        if (update_n > 60 && transform.parent == null) {
            UnityEngine.Object.Destroy(gameObject);
        }
        update_n++;
        // Example: time 2 and enabled at Time.time 10 means the object deactivates on the first
        // Update after 12.
        if (isUIEffect && startTime > 0f && time > 0f && UnityEngine.Time.time - startTime > time) {
            gameObject.SetActive(false);
        }
        for (int i = 0; i < soundls.Count; i++) {
            soundls[i].check(pauseTime);
        }
        if (preCacheDisTime > 0) {
            preCacheDisTime--;
            if (preCacheDisTime == 0) {
                gameObject.SetActive(false);
            }
        }
    }

    public void OnEnable() {
        startTime = UnityEngine.Time.time;
    }

    /// <summary>
    /// Stopping and resetting each schedule lets its sound play again from the start on the next
    /// enable.
    /// </summary>
    public void OnDisable() {
        startTime = 0f;
        for (int i = 0; i < soundls.Count; i++) {
            soundls[i].stop();
        }
    }

    public void pause() {
        pauseTime = UnityEngine.Time.time;
        isPauseing = true;
    }

    public void resume() {
        isPauseing = false;
        pauseTime = UnityEngine.Time.time - pauseTime;
    }

    /// <summary>
    /// Called by EffectSound when a sound starts: data2 carries the AudioSource's object name,
    /// data3 tags the sender type, and data4 holds the EffectSound itself.
    /// </summary>
    public void dispachStartPlay(EffectSound es) {
        if (startPlayEvent == null) {
            startPlayEvent = new SandyEvent(SandyEventEnum.startPlayEvent, null, null);
            startPlayEvent.target = this;
        }
        startPlayEvent.data3 = "EffectInfoEditor";
        startPlayEvent.data2 = es.audioSc.name;
        startPlayEvent.data4 = es;
        SandyCore.game.sendAppEvent(startPlayEvent);
    }

    /// <summary>
    /// Called by EffectSound when a sound is stopped or suppressed; data2 is the name passed in.
    /// </summary>
    public void dispachStopPlay(string assname) {
        if (stopPlayEvent == null) {
            stopPlayEvent = new SandyEvent(SandyEventEnum.stopPlayEvent, null, null);
            stopPlayEvent.target = this;
        }
        stopPlayEvent.data3 = "EffectInfoEditor";
        stopPlayEvent.data2 = assname;
        SandyCore.game.sendAppEvent(stopPlayEvent);
    }
}
