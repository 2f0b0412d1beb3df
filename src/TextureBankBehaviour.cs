/*
 * Holds the textures and particle materials set on a scene object and exposes them through a
 * static Instance, so card code can reach the art without a reference. TextureInfo pairs a texture
 * with a UV offset and scale.
 */
using System;
using UnityEngine;

public class TextureInfo
{ 
    public Texture2D texture;
    public Vector2 uv;
    public Vector2 scale;
}
public class TextureBankBehaviour : MonoBehaviour {

    public static TextureBankBehaviour Instance;

	/// <summary>
	/// Instance is set to whichever object was constructed last.
	/// </summary>
	public TextureBankBehaviour()
	{
		Instance = this;
	}

    public Texture2D Dogs;
    public Texture2D Wat;
    public Material AnimalParticle;
    public Material PlushieParticle;
    public Material InjuryParticle;
    public Material HealParticle;
    public Material MonsterParticle;
    public Material StressParticle;
    public Material ProvisionParticle;
    public Material PersonParticle;

    public Texture2D Provision;
    public Texture2D Person;
    public Texture2D Injury;
    public Texture2D Heal;
    public Texture2D STORY0;
    public Texture2D STORY1;
    public Texture2D STORY2;
    public Texture2D Stress;

    public Texture2D Monster;
    public Texture2D Plushie;

    /// <summary>
    /// Range(0, 3) gives 0, 1 or 2 with equal chance, one for each story texture. No value of i
    /// reaches the final return.
    /// </summary>
    public Texture2D GetRandomStoryTex()
    {
        int i = UnityEngine.Random.Range(0, 3);

        if(i == 0)
        {
            return STORY0;
        }
        else if(i == 1)
        {
            return STORY1;
        }
        else if(i == 2)
        {
            return STORY2;
        }

        return STORY0;
    }
}
