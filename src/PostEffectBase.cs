/*
 * Base for camera post effects: the material is built from shader on the first read of _Material
 * and kept out of saved data. A missing or unsupported shader yields null, and each later read
 * tries again.
 */
using UnityEngine;

[ExecuteInEditMode]// 在编辑模式下也可执行特效
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour 
{
	public Shader shader = null;//后期特效使用的Shader
	protected Material _material= null;//用于处理渲染纹理的材质
	public Material _Material //用于处理渲染纹理的材质
	{
		get{
			if(_material == null) //若没有创建材质，则使用shader创建该材质
				_material = GenerateMaterial(shader);
			return _material;
		}
	}

	/// <summary>
	/// 根据shader创建材质
	/// </summary>
	/// <param name="shader"></param>
	/// <returns></returns>
	protected Material GenerateMaterial(Shader shader)
	{
		if(shader == null)return null;
		if(!shader.isSupported)return null; //若Shader不被支持，返回null
		Material material = new Material(shader);//根据Shader创建材质
		material.hideFlags = HideFlags.DontSave;//设置材质不被保存
		if(material)
			return material;
		return null;
	}
}
