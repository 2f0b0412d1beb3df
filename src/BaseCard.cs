/*
 * Shared card data that StoryCard and TokenCard extend: identity, text, type, art, particle
 * material and two choice labels.
 */
using System;
using UnityEngine;

public class BaseCard
{
    public string ID;
    public string Name;
    public string Text;
    public CardType Type;
    public CardSubType SubType;

    public TextureInfo TextureInfo;
    public Material ParticleMaterial;

    public string LeftText;
    public string RightText;

    public bool ShouldShowParticles;
}
