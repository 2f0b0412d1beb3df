/*
 * Lists the kinds of prerequisite a story card can carry; Count equals the number of kinds before
 * it.
 */
using UnityEngine;

public enum StoryPrerequitieType
{
    NONE,
    IS_CHAIN_EVENT,
    MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE,
    MUST_HAVE_AT_MOST_X_TOKENS_OF_TYPE,
    MUST_HAVE_TOKEN_ID_CONTAINING,
    MUST_HAVE_TOKEN_ID_EXACTLY,
    MUST_HAVE_TOKEN_OF_TYPE_IN_DECK,
    MUST_HAVE_TOKEN_OF_ID_EXACTLY_IN_DECK,
    MUST_HAVE_TOKEN_OF_ID_CONTAINING_IN_DECK,
    MUST_NOT_HAVE_TOKEN_OF_TYPE_IN_DECK,
    Count
}
