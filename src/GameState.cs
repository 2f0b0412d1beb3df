/*
 * Runs one play-through from title to ending. A singleton MonoBehaviour reacts to queued events,
 * deals story and token cards from decks built out of Database, and scores the collected tokens
 * into an ending. Start enters TITLE, and a ContinueButtonClicked event then enters GAME_START.
 * Its StartGame event resets the slots, decks and inventory and deals the first card. Each
 * CardResolutionChosen event either collects a token or applies one side's story consequences. It
 * then deals a queued consequence card, or failing that the next story card whose prerequisites
 * pass. Reaching MaxTokens tokens, or finding no dealable story card even after a rebuild, sets
 * Winner and EndingType and enters GAME_OVER.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameState : MonoBehaviour
{
    /// <summary>
    /// Awake sets this to the most recently awakened GameState; UIHandler reads Winner and
    /// EndingType through Instance.
    /// </summary>
    static GameState instance;
    public static GameState Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Winner and EndingType are set before every switch to GAME_OVER in this class, so GAME_OVER
    /// listeners can read the outcome.
    /// </summary>
    public bool Winner;
    public EndingTypes EndingType;

    /// <summary>
    /// SetPlayState updates this together with queuing ChangeGameState and the deck and inventory
    /// visibility.
    /// </summary>
    public PlayStates CurrentPlayState;
    /// <summary>
    /// InitTokenSlots builds this with MaxTokens entries; the token at PlayerTokens index n is
    /// placed under TokenSlots[n].
    /// </summary>
    public TokenSlotBehaviour[] TokenSlots;

    /// <summary>
    /// Kept index-aligned with PlayerTokens: CollectToken and RefreshInventory add the behaviour
    /// for token i at position i.
    /// </summary>
    public List<CardBehaviour> PlayerTokenBehaviours = new List<CardBehaviour>();
    public List<TokenCard> PlayerTokens = new List<TokenCard>();
    /// <summary>
    /// Cards queued here are dealt before the story deck, one per resolved card, oldest first.
    /// </summary>
    public Queue<BaseCard> QueuedConsequenceCards = new Queue<BaseCard>();
    /// <summary>
    /// MakeStoryDeck fills this in shuffled order; TryToGetNextStoryCard consumes it from the
    /// front.
    /// </summary>
    public Queue<StoryCard> StoryDeck = new Queue<StoryCard>();
    public List<TokenCard> TokenDeck = new List<TokenCard>();

    public AnimationCurve EaseInOutCurve;
    public AnimationCurve EaseInCurve;
    public AnimationCurve EaseOutCurve;
    public AnimationCurve LinearCurve;
    public AnimationCurve ParabolicCurve;
    public AnimationCurve JumpToCurve;

    public CardBehaviour DeckMarker;

    /// <summary>
    /// Both the number of token slots created and the token count at which CollectToken ends the
    /// game.
    /// </summary>
    public int MaxTokens = 12;
    public float TokenScaling = 1.0f;
    public float TokenYPadding = 2.0f;
    public float TokenXSpacing = 1.0f;
    public float TokenXPadding = 2.0f;
    /// <summary>
    /// Start replaces this serialized value with the x scale of DeckHolder.
    /// </summary>
    public float StoryScaling = 3.0f;

    public GameObject TokenSlotPrefab;
    public GameObject CardPrefab;
    public GameObject TokenSlotHolder;
    public GameObject DeckHolder;

    public GameObject PeekRotationAnchor;
    public GameObject DropRotationAnchor;

    public CardBehaviour ActiveStoryCard;
    public CardBehaviour CurrentCard;
    
    public GameObject TokenInventory;
    public GameObject DeckParent;


    private void Awake()
    {
        instance = this;

        // Listeners are registered in Awake, before Start queues the first state change.
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.StartGame, OnStartGame);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.CardFellOffScreen, OnCardFall);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.CardResolutionChosen, OnCardResolutionChosen);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.ContinueButtonClicked, OnButtonClick);
    }

    void OnButtonClick(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        // Clicks in any other state are ignored, so the button only starts or restarts a game.
        if(CurrentPlayState == PlayStates.TITLE || CurrentPlayState == PlayStates.GAME_OVER)
        {
            SetPlayState(PlayStates.GAME_START);
        }        
    }

    public void SetVisualizationToPlayState()
    {
        // The deck and inventory are hidden on the title and game-over screens and shown in every
        // other state, NONE included.
        if(CurrentPlayState == PlayStates.TITLE || CurrentPlayState == PlayStates.GAME_OVER)
        {
            DeckParent.SetActive(false);
            TokenInventory.SetActive(false);
        }
        else
        {
            DeckParent.SetActive(true);
            TokenInventory.SetActive(true);
        }
    }

    void Start()
    {
        DeckMarker.IsDead = true;
        StoryScaling = DeckHolder.transform.localScale.x;

        // Entering TITLE hides the deck and token inventory here, and through ChangeGameState
        // UIHandler shows the title panels.
        SetPlayState(PlayStates.TITLE);
    }

    void OnStartGame(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        // The order matters: slots must exist before any token is collected, and MakeTokenDeck
        // clears the previous game's tokens and queued cards before the first deal. Passing false
        // lets DealTopStoryCard rebuild the deck once if nothing is dealable.
        InitTokenSlots();
        MakeStoryDeck();
        MakeTokenDeck();
        DealTopStoryCard(false);        
    }

    void SetPlayState(PlayStates newState)
    {
        // The field is set before the event is queued and before visibility is updated, so both
        // see the new state.
        CurrentPlayState = newState;
        QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.ChangeGameState, "state", newState);

        SetVisualizationToPlayState();

        // GAME_START is passed through at once: StartGame leads to OnStartGame, which deals a card
        // and so moves on to PRESENT_STORY, or to GAME_OVER if no card can be dealt.
        if (newState == PlayStates.GAME_START)
        {
            QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.StartGame);
        }
    }

    public void EnqueueConsequenceCard(BaseCard card)
    {
        QueuedConsequenceCards.Enqueue(card);
    }

    /// <summary>
    /// Leaves count unchanged when the type was never tallied, so callers must set it to 0
    /// beforehand, as EndGame does.
    /// </summary>
    public void CountCards(ref int count, Dictionary<CardSubType, int> counts, CardSubType type)
    {
        if (counts.ContainsKey(type))
        {
            count = counts[type];
        }
    }

    /// <summary>
    /// Tallies collected tokens by SubType, then picks the ending in a fixed priority. Unhealed
    /// injuries come first, then unrelieved stress, then three or more monsters, then whether
    /// persons and animals can be fed. Winner and EndingType are set before GAME_OVER is entered.
    /// </summary>
    public void EndGame()
    {
        Dictionary<CardSubType, int> cardCounts = new Dictionary<CardSubType, int>();

        // Count all the card types
        foreach(TokenCard tok in PlayerTokens)
        {
            // Builds a SubType-to-count map; for example, tokens ANIMAL, ANIMAL, HEAL give ANIMAL
            // 2 and HEAL 1.
            if (cardCounts.ContainsKey(tok.SubType))
            {
                cardCounts[tok.SubType]++;
            }    
            else
            {
                cardCounts.Add(tok.SubType, 1);
            }
        }

        // WILD and CHAIN tokens are tallied above but never read in the checks below.
        bool healthy = true;
        bool hasDrugs = false;
        int provCount, animalCount, stressCount, healCount, stressReliefCount, personCount, injuryCount, monsterCount;
        provCount = animalCount = stressCount = healCount = stressReliefCount = personCount = injuryCount = monsterCount = 0;

        // Do all the counts
        CountCards(ref provCount, cardCounts, CardSubType.PROVISONS);
        CountCards(ref animalCount, cardCounts, CardSubType.ANIMAL);
        CountCards(ref stressCount, cardCounts, CardSubType.STRESS);
        CountCards(ref healCount, cardCounts, CardSubType.HEAL);
        CountCards(ref stressReliefCount, cardCounts, CardSubType.STRESS_RELIEF);
        CountCards(ref personCount, cardCounts, CardSubType.PERSON);
        CountCards(ref injuryCount, cardCounts, CardSubType.INJURY);
        CountCards(ref monsterCount, cardCounts, CardSubType.MONSTER);        

        // Check whether you've healed all your wounds
        if (healCount < injuryCount)
        {
            // Fewer HEAL than INJURY tokens makes the player unhealthy, for example 2 injuries and
            // 1 heal; equal counts stay healthy.
            healthy = false;
        }    
        
        // Check whether you've crossed the drug threshold
        if(stressReliefCount < stressCount)
        {
            // The same comparison for stress: 3 STRESS with 2 STRESS_RELIEF sets hasDrugs, while 2
            // with 2 does not.
            hasDrugs = true;
        }

        // Check different survivor combinations based on data
        if (healthy)
        {
            if (hasDrugs)
            {
                Winner = false;
                EndingType = EndingTypes.DEAD_STRESS;
            }
            else
            {
                // Three or more MONSTER tokens win regardless of the persons, animals and
                // provisions held.
                if (monsterCount >= 3)
                {
                    Winner = true;
                    EndingType = EndingTypes.MONSTER;
                }
                else
                {
                    // The four branches below cover every mix of zero and non-zero person and
                    // animal counts, so a healthy game without drugs always gets an ending here.
                    if (personCount == 0 && animalCount > 0)
                    {
                        // Let us bark alone
                        if (provCount / 2 >= animalCount)
                        {
                            // Each animal needs two provisions; with integer division, 5
                            // provisions feed 2 animals (5 / 2 = 2) but not 3.
                            Winner = true;
                            EndingType = EndingTypes.DOGS_ENOUGH_PROVS;
                        }
                        else
                        {
                            Winner = false;
                            EndingType = EndingTypes.DOGS_NOT_ENOUGH_PROVS;
                        }
                    }
                    else if (animalCount == 0 && personCount > 0)
                    {
                        // Alone with the other husks
                        if (provCount >= personCount)
                        {
                            // Each person needs one provision; 3 provisions and 3 persons win,
                            // while 2 provisions and 3 persons lose.
                            Winner = true;
                            EndingType = EndingTypes.PEOPLE_ENOUGH_PROVS;
                        }
                        else
                        {
                            Winner = false;
                            EndingType = EndingTypes.PEOPLE_NOT_ENOUGH_PROVS;
                        }
                    }
                    else if (animalCount > 0 && personCount > 0)
                    {
                        // There's companionship and friendship
                        bool dogsCanEat = provCount / 2 >= animalCount;
                        // Example: 6 provisions, 3 animals, 4 people. dogsCanEat is 6/2 = 3 >= 3.
                        // The animals eat two each, so provisions become 6 - 3*2 = 0, and 0 < 4 people.
                        provCount -= animalCount * 2;
                        bool humansCanEat = provCount >= personCount;

                        // When the animals can't eat, the subtraction leaves provCount negative,
                        // so humansCanEat fails too; for example, 3 provisions and 2 animals give
                        // 3 - 4 = -1.
                        if (dogsCanEat && humansCanEat)
                        {
                            Winner = true;
                            EndingType = EndingTypes.DOGS_AND_HUMANS_ENOUGH_PROVS;
                        }
                        else
                        {
                            Winner = false;
                            EndingType = EndingTypes.DOGS_AND_HUMANS_NOT_ENOUGH_PROVS;
                        }
                    }
                    else if (personCount == 0 && animalCount == 0)
                    {
                        // With no persons or animals, both outcomes are wins; STRESS_RELIEF tokens
                        // only choose which ending is shown.
                        if (stressReliefCount > 0)
                        {
                            Winner = true;
                            EndingType = EndingTypes.PLUSHIES;
                        }
                        else
                        {
                            Winner = true;
                            EndingType = EndingTypes.ALIVE_ALONE;
                        }
                    }
                }
            }
        }
        else
        {
            // Unhealed injuries override every other check, monsters included.
            Winner = false;
            EndingType = EndingTypes.DEAD_INJURIES;
        }
        

        // SetPlayState comes last so the ending is already set when ChangeGameState is queued.
        SetPlayState(PlayStates.GAME_OVER);        
    }

    /// <summary>
    /// Appends the token, spawns its card under the matching slot and queues a reveal animation.
    /// The slot index is the token's position in PlayerTokens, so the list must hold fewer than
    /// TokenSlots.Length tokens before the call.
    /// </summary>
    public void CollectToken(TokenCard token)
    {
        PlayerTokens.Add(token);

        int index = PlayerTokens.Count - 1;

        // For example, the fifth token gets index 4 and is parented to TokenSlots[4].
        GameObject newTok = Instantiate(CardPrefab, TokenSlots[index].transform);
        newTok.name = "Token_" + index;

        CardBehaviour cardBeh = newTok.GetComponent<CardBehaviour>();

        PlayerTokenBehaviours.Add(cardBeh);
        cardBeh.IsInventory = true;
        cardBeh.SetCard(token);
        // NONE is passed as the event that goes with this animation, where dealt cards pass
        // StoryCardSet.
        cardBeh.QueueAnimation(CardAnimation.FlipRevealJumpTokenStyle(cardBeh), QueuedEventManager.QueuedEventType.NONE, token.ShouldShowParticles);

        // This is an equality check: the game ends on the call that brings the count to exactly
        // MaxTokens, which is the twelfth token with the default of 12.
        if(PlayerTokens.Count == MaxTokens)
        {
            EndGame();
        }
    }

    void OnCardResolutionChosen(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        // CurrentCard is cleared first, whatever the card type, because the chosen card has been
        // resolved.
        CurrentCard = null;

        // args must hold "card" and "resolution"; a missing key throws.
        BaseCard card = (BaseCard)args["card"];
        CardResolutions res = (CardResolutions)args["resolution"];

        if(card.Type == CardType.TOKEN)
        {
            CollectToken((TokenCard)card);

            // CollectToken may have ended the game through EndGame; returning here stops another
            // card from being dealt after the ending.
            if(CurrentPlayState == PlayStates.GAME_OVER)
                return;
        }
        else if(card.Type == CardType.STORY)
        {
            StoryCard storyCard = (StoryCard)card;
            List<StoryConsequence> consequences;

            // Any resolution other than LEFT, NONE included, applies the right-side consequences.
            if (res == CardResolutions.LEFT)
            {
                consequences = storyCard.LeftConsequences;
            }
            else
            {
                consequences = storyCard.RightConsequences;
            }

            foreach (StoryConsequence con in consequences)
            {
                // Consequences run in list order before the next card is chosen, so any cards they
                // queue through EnqueueConsequenceCard are dealt ahead of the story deck.
                StoryHelpers.ResolveConsequence(con);
            }
        }        

        if (QueuedConsequenceCards.Count > 0)
        {
            BaseCard nextCard = QueuedConsequenceCards.Dequeue();
            
            // Any card not typed STORY is cast to TokenCard.
            if(nextCard.Type == CardType.STORY)
            {
                DealStoryCard((StoryCard)nextCard);
            }
            else
            {
                DealTokenCard((TokenCard)nextCard);
            }
        }
        else
        {
            // Passing false allows one deck rebuild if no story card is dealable.
            DealTopStoryCard(false);
        }
    }

    /// <summary>
    /// Here the event's "card" entry is a CardBehaviour, not the BaseCard that CardResolutionChosen
    /// carries.
    /// </summary>
    void OnCardFall(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        CardBehaviour beh = (CardBehaviour)args["card"];
        Destroy(beh.gameObject);
    }
    /// <summary>
    /// Dequeues until a card passes StoryHelpers.CheckStoryPrerequisites. Cards that fail are
    /// dropped rather than put back, so they are not seen again until MakeStoryDeck runs. Returns
    /// null once the deck runs dry.
    /// </summary>
    public StoryCard TryToGetNextStoryCard()
    {
        if (StoryDeck.Count > 0)
        {
            while (StoryDeck.Count > 0)
            {
                StoryCard temp = StoryDeck.Dequeue();
                if (StoryHelpers.CheckStoryPrerequisites(temp))
                {
                    return temp;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Mirrors DealStoryCard except for the object name and the PRESENT_TOKEN state.
    /// </summary>
    public void DealTokenCard(TokenCard card)
    {
        // Spawned under DeckHolder without keeping world position, then its world z is forced to
        // 0.
        GameObject go = GameObject.Instantiate(CardPrefab, DeckHolder.transform, false);
        go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, 0);
        go.name = "Current Token Card";
        CurrentCard = go.GetComponent<CardBehaviour>();
        CurrentCard.SetCard(card);
        // StoryCardSet goes with the reveal animation; UIHandler shows a card's text on that
        // event, token cards included.
        CurrentCard.QueueAnimation(CardAnimation.FlipRevealJump(CurrentCard), QueuedEventManager.QueuedEventType.StoryCardSet, card.ShouldShowParticles);

        SetPlayState(PlayStates.PRESENT_TOKEN);
    }

    public void DealStoryCard(StoryCard card)
    {
        GameObject go = GameObject.Instantiate(CardPrefab, DeckHolder.transform, false);
        go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, 0);
        go.name = "Current Story Card";
        CurrentCard = go.GetComponent<CardBehaviour>();
        CurrentCard.SetCard(card);
        CurrentCard.QueueAnimation(CardAnimation.FlipRevealJump(CurrentCard), QueuedEventManager.QueuedEventType.StoryCardSet, card.ShouldShowParticles);

        SetPlayState(PlayStates.PRESENT_STORY);
    }

    /// <summary>
    /// The recursive flag bounds the retry: the first failure rebuilds the deck and calls again
    /// with true, and a second failure ends the game as OUT_OF_CARDS. For example, if every story
    /// card's prerequisites fail, the rebuilt deck is emptied as well and the game ends.
    /// </summary>
    public void DealTopStoryCard(bool recursive)
    {
        StoryCard nextCard = TryToGetNextStoryCard();

        if (nextCard != null)
        {
            DealStoryCard(nextCard);
        }
        else if (!recursive)
        {
            MakeStoryDeck();
            DealTopStoryCard(true);
        }
        else
        {
            Debug.LogError("ERROR! No more valid cards :(");
            // The outcome is set before the state switch so GAME_OVER listeners read it.
            Winner = false;
            EndingType = EndingTypes.OUT_OF_CARDS;

            SetPlayState(PlayStates.GAME_OVER);
        }
    }
    
    /// <summary>
    /// Also wipes the player's inventory and the queued consequence cards, which makes this the
    /// reset point for a new game.
    /// </summary>
    public void MakeTokenDeck()
    {
        ClearInventory();
        PlayerTokens.Clear();
        QueuedConsequenceCards.Clear();
        TokenDeck.Clear();
        // Copies every token card from Database in dictionary order, without shuffling.
        foreach (KeyValuePair<string, TokenCard> kvp in Database.TokenCards)
        {           
            TokenDeck.Add(kvp.Value);
        }
    }

    /// <summary>
    /// Rebuilds the deck from every story card in Database, including ones already played, so a
    /// rebuild can deal them again.
    /// </summary>
    public void MakeStoryDeck()
    {
        StoryDeck.Clear();

        List<StoryCard> tempCards = new List<StoryCard>();

        // Gather each card
        foreach (KeyValuePair<string, StoryCard> kvp in Database.StoryCards)
        {
            tempCards.Add(kvp.Value);
        }

        // Shuffle the cards
        for (int i = tempCards.Count - 1; i > 0; i--)
        {
            // This is a Fisher–Yates shuffle; Random.Range with int arguments excludes the
            // maximum, so j lies in 0..i. With 3 cards, index 2 swaps with any of 0..2, then index
            // 1 with 0..1.
            int j = Random.Range(0, i + 1);
            StoryCard swap = tempCards[i];
            tempCards[i] = tempCards[j];
            tempCards[j] = swap;
        }

        // Move temp cards to queued deck
        for (int i = 0; i < tempCards.Count; i++)
        {
            StoryDeck.Enqueue(tempCards[i]);
        }
    }

    /// <summary>
    /// Rebuilds the token visuals from PlayerTokens without the reveal animation, each card in the
    /// slot of its list index.
    /// </summary>
    public void RefreshInventory()
    {
        ClearInventory();

        for(int i = 0; i < PlayerTokens.Count; i++)
        {
            GameObject newTok = Instantiate(CardPrefab, TokenSlots[i].transform);
            newTok.name = "Token_" + i;

            CardBehaviour cardBeh = newTok.GetComponent<CardBehaviour>();
            PlayerTokenBehaviours.Add(cardBeh);

            cardBeh.IsInventory = true;
            cardBeh.SetCard(PlayerTokens[i]);

            // Y rotation is set to 0 directly, keeping x and z, because no flip animation is
            // queued here.
            newTok.transform.eulerAngles = new Vector3(newTok.transform.eulerAngles.x, 0.0f, newTok.transform.eulerAngles.z);
        }
    }

    /// <summary>
    /// Only the spawned card objects are removed; PlayerTokens is left as it is, so
    /// RefreshInventory can rebuild from it.
    /// </summary>
    public void ClearInventory()
    {
        foreach(CardBehaviour obj in PlayerTokenBehaviours)
        {
            Destroy(obj.gameObject);
        }

        PlayerTokenBehaviours.Clear();
    }

    public void InitTokenSlots()
    {
        // The slots of an earlier game are destroyed, so they don't pile up under the holder.
        if (TokenSlots != null)
        {
            foreach (TokenSlotBehaviour slot in TokenSlots)
            {
                Destroy(slot.gameObject);
            }
        }

        // Always MaxTokens slots, the same count at which CollectToken ends the game.
        TokenSlots = new TokenSlotBehaviour[MaxTokens];
        for (int i = 0; i < MaxTokens; i++)
        {
            GameObject go = Instantiate(TokenSlotPrefab, TokenSlotHolder.transform);
            // Slot i sits at local x = TokenXSpacing + TokenXPadding * i and y = TokenYPadding;
            // with the defaults, slot 0 is at x 1 and slot 3 at x 7, all at y 2.
            go.transform.localPosition = new Vector3(TokenXSpacing + TokenXPadding * i, TokenYPadding, 0);
            TokenSlots[i] = go.GetComponent<TokenSlotBehaviour>();
        }
    }

    void Update()
    {
        
    }
}
