/*
 * Fades or x-rays a set of scene objects while a chosen object is inside this object's sphere
 * trigger. Start runs the setup in order: the collider becomes a trigger, and the shader for the
 * chosen mode is looked up. Next, each effect object gets its shared material cached, a
 * ShaderTimer and that shader. Last, the area centre and radius are read back. Trigger callbacks,
 * or the distance check in onUpdate, then call OnEnterAreaTrigger and OnExitAreaTrigger. In x-ray
 * mode these swap in the x-ray shader and later restore the cached materials; otherwise they start
 * every object's ShaderTimer countdown.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
///  区域边缘会导致盲点，因为渲染原因
///  如转角区域外突出部分不会被激活，会导致突出部分看不见
///  exmaple:  line object  -----------中间断开
/// </summary>
[RequireComponent(typeof(SphereCollider))]
public class AreaTrigger : MonoBehaviour
{
    #region components
    public enum shadeFlag
    {
        xray,//穿越效果
        transparent, //渐变透明
    };

    /// <summary>
    /// Read once in InitShader to choose which shader Start looks up, and on every enter and exit
    /// to choose the effect path; changing it after Start switches the path but not the shader
    /// already found.
    /// </summary>
    public shadeFlag _shadeType = shadeFlag.transparent;
    /// <summary>
    /// trigger 对象（比如角色，角色所在点判断是否处在trigger区域内）
    /// </summary>
    public Transform _trigger;           //默认为主角  

    /// <summary>
    /// trigger区域内 effect对象的材质球
    /// </summary>
    public GameObject[] effectObjects;   //区域内物体  
    #endregion

    #region temp var
    /// <summary>
    /// Found or added by InitCollider; RefreshData copies its radius.
    /// </summary>
    private SphereCollider _sphereCollider;

    /// <summary>
    /// Area centre with y forced to 0, so onUpdate measures horizontal distance only.
    /// </summary>
    private Vector3 _cachePos;
    /// <summary>
    /// _show and _hiden record which side of the radius onUpdate last saw, so enter and exit run
    /// only when that side changes; both start as outside.
    /// </summary>
    private bool _show = false;
    private Shader _curShader; 
    #endregion

    #region params
    public Color xRayColor = new Color(0.8f, 0.2f, 0.6f, 0.5f);
    /// <summary>
    /// Passed to each ShaderTimer as the countdown length whenever objects are shown or hidden.
    /// </summary>
    public float timeSpace = 0.1f;
    /// <summary>
    /// 区域半径
    /// </summary>
    public float radius = 4f;
    #endregion

    #region cache 
    private bool _hiden = true;
    /// <summary>
    /// Each effect object's sharedMaterial as it was before InitObjects put _curShader on its own
    /// instance; changeMaterial(null) puts these back.
    /// </summary>
    private Dictionary<GameObject, Material> _dicMat =
        new Dictionary<GameObject, Material>();

    /// <summary>
    /// One ShaderTimer per effect object, filled by InitObjects and read by showObjects.
    /// </summary>
    private Dictionary<GameObject, ShaderTimer> _dicTimer =
        new Dictionary<GameObject, ShaderTimer>();
    #endregion

    #region set method
    /// <summary>
    /// A null argument is ignored, leaving the current trigger in place.
    /// </summary>
    public void setTrigger(GameObject trigger)
    {
        if(trigger==null)
        {
            return;
        }
        _trigger = trigger.transform;
    } 
    #endregion

    /// <summary>
    /// In x-ray mode the effect objects get _curShader; otherwise each object's timer is started
    /// with show set to true.
    /// </summary>
    public virtual void OnEnterAreaTrigger()
    {
        if (_shadeType == shadeFlag.xray)
        {            
            // changeShader gives every effect object with a renderer and material the shader and
            // the colour, and returns the first such material.
            Material mat= changeShader(_curShader);
            if (mat != null)
            {
                if (mat.HasProperty("_XRayColor"))
                {
                    mat.SetColor("_XRayColor", xRayColor);
                }
            }
        }
        else
        {
            showObjects(true);
        }
    }

    /// <summary>
    /// Mirrors the enter handler: x-ray mode restores the cached materials, the other mode starts
    /// each timer with show set to false.
    /// </summary>
    public virtual void OnExitAreaTrigger()
    {
        if (_shadeType == shadeFlag.xray)
        {
            changeMaterial(null);
        }
        else
        {
            showObjects(false);
        }
    }

    #region collider trigger
    void OnTriggerEnter(Collider curCollider)
    {
        GameObject user = curCollider.gameObject;
        if (IsUser(user))
        {           
            OnEnterAreaTrigger();
        }
    }

    void OnTriggerExit(Collider curCollider)
    {
        GameObject user = curCollider.gameObject;
        if (IsUser(user))
        {
            OnExitAreaTrigger();
        }
    }
    #endregion

    /// <summary>
    /// With no trigger assigned, any collider entering or leaving counts.
    /// </summary>
    bool IsUser(GameObject user)
    {
        if (_trigger == null)
        {
            return true;
        }
        return user == _trigger.gameObject;
    }

    #region change 
    /// <summary>
    /// Null entries are skipped; the others are read from _dicTimer by indexer, which throws
    /// KeyNotFoundException for an object put into effectObjects after Start.
    /// </summary>
    void showObjects(bool show)
    {
        for (int i = 0; i < effectObjects.Length; i++)
        {
            GameObject obj = effectObjects[i];
            if (obj != null)
            {
                ShaderTimer timer = _dicTimer[obj];
                if (timer != null)
                {
                    timer.StartCountDown(timeSpace, show);
                }
            }
        }
    }

    /// <summary>
    /// Returns null without changing anything when the shader is null, as it is when Shader.Find
    /// found nothing. Reading renderer.material gives each renderer its own instance, so the shader
    /// change stays off the shared asset.
    /// </summary>
    Material changeShader(Shader shader)
    {
        Material first = null;
        if (shader == null)
        {
            return null;
        }   
        if (effectObjects != null)
	    {
            for (int i = 0; i < effectObjects.Length; i++)
            {
			    if (effectObjects[i] == null)
			    {
					continue;
			    }
			    Renderer curRen = effectObjects[i].renderer;
                if (curRen != null)
			    {
			    	if (curRen.material != null)
			    	{
                        curRen.material.shader = shader;
                        if (curRen.material.HasProperty("_XRayColor"))
                        {
                            curRen.material.SetColor("_XRayColor", xRayColor);
                        }
                        if (first == null)
                        {
                            first = curRen.material;
                        }
                    }
			    }
		    }
	    }
        return first;
    }

    /// <summary>
    /// 材质球还原 针对于XRay效果 因为该材质球不可逆  Shader.Find后已经改变了
    /// </summary>
    void changeMaterial(Material mat)
    {
        if (effectObjects != null)
		{
            for (int i = 0; i < effectObjects.Length; i++)
		    {
				if (effectObjects[i] == null)
				{
					continue;
				}
                Renderer curRen = effectObjects[i].renderer;
				if (curRen != null)
				{
                    curRen.material = mat;
                    if (mat == null)
                    {
                        // Puts back the material cached in InitObjects; an object whose renderer
                        // had no sharedMaterial then has no entry, and the lookup throws.
                        curRen.material = _dicMat[effectObjects[i]];
                    }
                    else
                    {
                        curRen.material = mat;
                    }
				}
            }
        }
    }
    #endregion

    #region init
    /// <summary>
    /// Reuses or adds the SphereCollider, makes it a trigger and moves this GameObject to the
    /// Terrain layer.
    /// </summary>
    void InitCollider()
    {
        if (this._sphereCollider == null)
        {
            _sphereCollider = gameObject.GetComponent<SphereCollider>();
        }
        if (_sphereCollider == null)
        {
            _sphereCollider = gameObject.AddComponent<SphereCollider>();
        }
        if (_sphereCollider != null)
        {
            _sphereCollider.isTrigger = true;
            _sphereCollider.gameObject.layer = LayerMask.NameToLayer("Terrain");
        }
    }

    /// <summary>
    /// Only the shader for the current _shadeType is looked up; the other mode's shader is never
    /// loaded.
    /// </summary>
    void InitShader()
    {
        string curShader = "Custom/GradualTransparent";
        string xrayShader = "Custom/XRay";
        _curShader = Shader.Find(_shadeType == shadeFlag.xray ? xrayShader : curShader);
    }

    void InitObjects()
    {
        if (effectObjects == null)
        {
            effectObjects = new GameObject[1]; 
            effectObjects[0] = this.gameObject;
        }
        else
        {
            if (effectObjects.Length < 1)
            {
                effectObjects = new GameObject[1];
                effectObjects[0] = this.gameObject;
            }
        }
        if (effectObjects != null & effectObjects.Length > 0)
        {
            for (int i = 0; i < effectObjects.Length; i++)
            {
                GameObject curObj = effectObjects[i];
                if (curObj != null)
                {
                    // ContainsKey keeps the first cached material when the same object is listed
                    // twice.
                    if (!_dicMat.ContainsKey(curObj))
                    {
                        if (curObj.renderer != null)
                        {
                            if (curObj.renderer.sharedMaterial != null)
                            {
                                _dicMat.Add(curObj, curObj.renderer.sharedMaterial);
                            }
                        }
                    }
                    ShaderTimer curShaderTimer = curObj.GetComponent<ShaderTimer>();
                    if (curShaderTimer == null)
                    {
                        curShaderTimer = curObj.AddComponent<ShaderTimer>();
                    }
                    if (curShaderTimer != null)
                    {
                        if (!_dicTimer.ContainsKey(curObj))
                        {
                            // Only an object's first registration sets its timer mode and shader.
                            curShaderTimer._TimeMode = ShaderTimer.TimerMode.CountDown;

                            if (curObj.renderer != null)
                            {
                                if (curObj.renderer.material != null)
                                {
                                    // renderer.material makes a per-renderer copy here, so
                                    // _curShader never reaches the sharedMaterial cached above.
                                    curObj.renderer.material.shader = _curShader;
                                }
                            }
                            _dicTimer.Add(curObj, curShaderTimer);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Order matters: InitObjects applies _curShader, so InitShader must run before it, and
    /// RefreshData reads the radius of the collider InitCollider sets up.
    /// </summary>
    void Start()
    {
        InitCollider();
        InitShader();
        InitObjects();
        RefreshData();
    }

    /// <summary>
    /// Runs only from Start, so _cachePos keeps the position the area had then.
    /// </summary>
    void RefreshData()
    {
        _cachePos = transform.position;
        _cachePos.y = 0f;

        if (_sphereCollider != null)
        {
            // Takes the collider's local radius, without the transform's scale.
            radius = _sphereCollider.radius;
        }
    } 
    #endregion

    /// <summary>
    /// test 
    /// </summary>
    void onUpdate()
    {
        if (_trigger == null)
        {
            return;
        }
        Vector3 targetPos = _trigger.position;
        targetPos.y = 0f; //角色在地面上
        // Example: area at (0,0,0), radius 4, trigger at (3,10,0): the flattened distance is 3 <
        // 4, so the first such call runs OnEnterAreaTrigger and later calls inside do nothing
        // until the distance reaches 4.
        if (Vector3.Distance(_cachePos, targetPos) < radius)
        {
            if (_show == false)
            {
                _hiden = false;
                _show = true;
                OnEnterAreaTrigger();
            }
        }
        else
        {
            if (_hiden == false)
            {
                _hiden = true;
                _show = false;
                OnExitAreaTrigger();
            }
        }
    }
}
