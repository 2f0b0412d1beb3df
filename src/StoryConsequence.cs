/*
 * Enums shared by cards, resolutions, endings and story consequences; each trailing Count equals
 * the number of members before it.
 */
using UnityEngine;

/// <summary>
/// GameState.EndGame tallies collected tokens by these subtypes, and WILD and CHAIN are counted but
/// never read there.
/// </summary>
public enum CardSubType
{
    PERSON,
    ANIMAL,
    MONSTER,
    STRESS,
    STRESS_RELIEF,
    INJURY,
    HEAL,
    PROVISONS,
    WILD,
    CHAIN,
    Count
}

public enum CardType
{
    STORY,
    TOKEN,
    Count
}

public enum CardResolutions
{
    /// <summary>
    /// GameState treats any resolution other than LEFT, NONE included, as the right side.
    /// </summary>
    NONE,
    LEFT,
    RIGHT,
    Count
}

/// <summary>
/// GameState.EndGame and DealTopStoryCard set one of these before entering GAME_OVER.
/// </summary>
public enum EndingTypes
{
    NONE,
    OUT_OF_CARDS,
    DOGS_ENOUGH_PROVS,
    DOGS_NOT_ENOUGH_PROVS,
    PEOPLE_ENOUGH_PROVS,
    PEOPLE_NOT_ENOUGH_PROVS,
    DOGS_AND_HUMANS_ENOUGH_PROVS,
    DOGS_AND_HUMANS_NOT_ENOUGH_PROVS,
    DEAD_INJURIES,
    DEAD_STRESS,
    PLUSHIES,
    MONSTER,
    ALIVE_ALONE,
    Count
}

public enum StoryConsequenceType
{
    NONE,
    PRESENTS_TOKEN_OF_ID_EXACTLY,
    PRESENTS_TOKEN_OF_ID_CONTAINING,
    PRESENTS_TOKEN_OF_TYPE,
    REMOVES_TOKEN_OF_TYPE,
    REMOVES_TOKEN_OF_ID_EXACTLY,
    REMOVES_TOKEN_OF_ID_CONTAINING,
    CHAIN_EVENT,
    Count
}
