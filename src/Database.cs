/*
 * Builds the game's whole card catalogue in code and keeps it in three static dictionaries keyed
 * by card ID, so any code can look a card up by its string without holding a reference to this
 * component. Awake creates each story card and token card in turn, fills in its text,
 * prerequisites, consequences and texture settings, and passes it to one of two AddCard overloads.
 * Each overload puts the card into its kind-specific dictionary and into AllCards. The two lookup
 * helpers read those dictionaries afterwards, so they can only find a card once Awake has
 * registered it. Textures and particle materials are all read from TextureBankBehaviour.Instance,
 * which must be available when Awake runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on a scene object so Unity calls Awake. Every card it builds is stored in static fields, so
/// the data is shared by all instances and can be read through the class name alone.
/// </summary>
public class Database : MonoBehaviour
{
    /// <summary>
    /// Holds every card, story and token alike, keyed by ID. Both AddCard overloads write here, so
    /// an ID must be unique across the two kinds. A token card and a story card with the same ID
    /// would make the second Add throw ArgumentException.
    /// </summary>
    public static Dictionary<string, BaseCard> AllCards = new Dictionary<string, BaseCard>();
    /// <summary>
    /// Holds token cards only, keyed by ID. AddCard(TokenCard) is its only writer and GetTokenByID
    /// its only reader here.
    /// </summary>
    public static Dictionary<string, TokenCard> TokenCards = new Dictionary<string, TokenCard>();
    /// <summary>
    /// Holds story cards only, keyed by ID. AddCard(StoryCard) is its only writer, so its keys are
    /// always also present in AllCards.
    /// </summary>
    public static Dictionary<string, StoryCard> StoryCards = new Dictionary<string, StoryCard>();



    /// <summary>
    /// Returns the token registered under id. The Dictionary indexer throws KeyNotFoundException
    /// when id is absent, including before Awake has filled the table, and ArgumentNullException
    /// when id is null. Callers therefore need an ID that AddCard(TokenCard) has already stored.
    /// </summary>
    public static TokenCard GetTokenByID(string id)
    {

        // A plain indexer read with no TryGetValue fallback, so a miss surfaces as an exception
        // rather than a null result.
        return TokenCards[id];
    }
    /// <summary>
    /// Looks id up in AllCards rather than TokenCards and casts the result to TokenCard. A missing
    /// id throws KeyNotFoundException. An id that exists but holds a card that is not a TokenCard
    /// makes the cast throw InvalidCastException. For a token ID such as "DOGGO_3", it returns the
    /// same object GetTokenByID returns, because both dictionaries store the one reference.
    /// </summary>
    public static TokenCard GetStoryCardToken(string id)
    {

        // The explicit cast is what turns the BaseCard from AllCards into a TokenCard. It only
        // succeeds when the stored object is a TokenCard or a type derived from it.
        return (TokenCard)AllCards[id];
    }

    /// <summary>
    /// Registers a story card under its ID, first in StoryCards and then in AllCards.
    /// Dictionary.Add throws ArgumentException on a key already present. Calling this twice with
    /// one ID, or running Awake again while the static tables still hold its cards, therefore fails
    /// at the first repeated ID.
    /// </summary>
    public void AddCard(StoryCard card)
    {
        StoryCards.Add(card.ID, card);
        // This second Add throws if AllCards already has the ID, for instance from a token card.
        // By then StoryCards has already taken the card.
        AllCards.Add(card.ID, card);
    }

    /// <summary>
    /// The token counterpart of the overload above, with the same order and the same duplicate
    /// rule. TokenCards receives the card first, then AllCards. Both tables end up holding one
    /// object, so a change made to it through either lookup is visible through the other.
    /// </summary>
    public void AddCard(TokenCard card)
    {
        TokenCards.Add(card.ID, card);
        AllCards.Add(card.ID, card);
    }

    /// <summary>
    /// Runs when Unity wakes this component and performs the whole catalogue build in one pass. It
    /// registers STORY_0 to STORY_36 first, then the token cards grouped by kind, then the two
    /// chain cards. AddCard only inserts into the dictionaries, so a consequence can name a card ID
    /// that is registered later, as CHAIN_0_0 does. It reads TextureBankBehaviour.Instance
    /// throughout, so that object must be ready before this component wakes.
    /// </summary>
    public void Awake()
    {
        // temp is reused for every story card. Each block assigns a fresh StoryCard before setting
        // fields, because AddCard stores the reference. Setting fields without the new would
        // overwrite the card already registered under the previous ID.
        StoryCard temp = new StoryCard();
        // SubType is a separate field from the token types that the card's prerequisites and
        // consequences name. Here all three are ANIMAL, but later cards such as STORY_16 and
        // STORY_24 set them to different types.
        temp.SubType = CardSubType.ANIMAL;
        // IDs are the keys in StoryCards and AllCards. STORY_0 to STORY_36 run without gaps, but
        // AddCard relies only on each string being distinct, not on the numbering.
        temp.ID = "STORY_0";
        temp.Text = "Through the slats of an air vent, you see a shape dimly haloed by a distant light. It whines as you approach.";
        // LeftText and RightText label the two choices. AddLeftConsequence and AddRightConsequence
        // attach outcomes to the same two sides, so a label and its outcomes must stay on the same
        // side when either is edited.
        temp.LeftText = "Free it";
        temp.RightText = "Leave";
        // Apart from CHAIN_0_1, each story card that presents a token of some type also carries
        // MUST_HAVE_TOKEN_OF_TYPE_IN_DECK for that same type, as this ANIMAL pair shows. Each card
        // that removes a token carries MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE for the type it
        // removes.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.ANIMAL));
        // The left choice presents an ANIMAL token. The right choice, "Leave", has no consequence
        // attached through this card.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        // Each story card gets its own TextureInfo instance. GetRandomStoryTex is called once per
        // card at build time, so the chosen picture stays fixed for that card for as long as the
        // dictionaries hold it.
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        // uv (0,0) with scale (1,1) is used by every card except the dog tokens, which use
        // one-third scale with stepped offsets.
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.ANIMAL;
        // STORY_1 repeats STORY_0's mechanics exactly: an ANIMAL gate, an ANIMAL token on the left
        // choice, and nothing attached to the right choice. Only its ID and text differ.
        temp.ID = "STORY_1";
        temp.Text = "The walls of this room are webbed with filaments of alien tissue. One of the ship’s resident animals appears to be trapped in the writhing mass.";
        temp.LeftText = "Help the animal";
        temp.RightText = "Run away";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.ANIMAL));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.ANIMAL;
        // STORY_2 keeps the ANIMAL gate but moves the reward to the other side to match its
        // labels.
        temp.ID = "STORY_2";
        temp.Text = "One of the ship’s dogs appears to have taken considerable interest in your adventures. It won’t leave you alone.";
        temp.LeftText = "Flee!";
        temp.RightText = "Take the animal along";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.ANIMAL));
        // The reward is attached to the right choice because RightText is the option to take the
        // animal along and LeftText is "Flee!". Swapping the labels without also swapping the
        // consequence calls would give the ANIMAL token to the fleeing choice.
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.ANIMAL;
        // STORY_3 returns to the left-side reward pattern: the ANIMAL gate, with the ANIMAL token
        // given by "Lead the animal away".
        temp.ID = "STORY_3";
        temp.Text = "Inside a blood-splattered room, you find a loyal hound nosing at the cold slack palm of a corpse. It pricks its ears at your approach, expression hopeful.";
        temp.LeftText = "Lead the animal away";
        temp.RightText = "Leave it alone";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.ANIMAL));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.ANIMAL;
        temp.ID = "STORY_4";
        temp.Text = "Without warning, a dog torpedoes from the shadows and lunges for your provisions. You narrowly move them out of the way, but it’s clear the animal won’t leave without food.";
        temp.LeftText = "Throw a provision pack at it";
        temp.RightText = "Take the dog with you";
        // STORY_4 has two prerequisites, one for each side's outcome: the IN_DECK check for
        // ANIMAL, which the right choice presents, and at least 1 PROVISONS, which the left choice
        // removes. With 0 provisions held, the at-least-1 condition is not met.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.ANIMAL));
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE, CardSubType.PROVISONS, 1));
        // The removal sits on the left choice, labelled as throwing a provision pack. The right
        // choice, taking the dog, presents the ANIMAL token instead.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.ANIMAL;
        temp.ID = "STORY_5";
        temp.Text = "We gotta go get my dog,” Your companion collars your wrist as you turn a corner, expression distressed.  “It’s just a short detour. Come on. We can’t just leave the poor animal!";
        temp.LeftText = "Go grab the dog";
        temp.RightText = "Refuse";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.ANIMAL));
        // STORY_5 also requires at least 1 PERSON token, but no consequence touches PERSON. That
        // count serves only as a condition, matching the text in which a companion speaks.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE, CardSubType.PERSON, 1));
        // Only the left choice, fetching the dog, carries an outcome. Refusing leaves tokens
        // untouched through this card.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        //Person
        temp = new StoryCard();
        // STORY_6 to STORY_9 share one shape: SubType PERSON, an IN_DECK PERSON gate, a PERSON
        // token on the left choice, and nothing attached to the right.
        temp.SubType = CardSubType.PERSON;
        temp.ID = "STORY_6";
        temp.Text = "Embarrassed shouting emanates from inside one of the ship’s foetid public lavatories. Someone appears to be trapped.";
        temp.LeftText = "Help them";
        temp.RightText = "Keep going";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PERSON));
        // The PERSON token presented here is one of the PERSON_ token cards registered further
        // down. Their texts are built by GeneratePersonDesc.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.PERSON;
        temp.ID = "STORY_7";
        temp.Text = "You turn a corner to find one of the alien’s many maws working to swallow a crewmate, the latter limp and already unconscious.";
        temp.LeftText = "Help them";
        temp.RightText = "Run away";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PERSON));
        // Same gate and left-side reward as STORY_6. The right label, "Run away", carries no
        // outcome.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.PERSON;
        temp.ID = "STORY_8";
        temp.Text = "You find a crewmate unconscious in the sauna, victim to the soporific steam and easy prey to the encroaching alien.";
        temp.LeftText = "Save them";
        temp.RightText = "Keep going";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PERSON));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.PERSON;
        temp.ID = "STORY_9";
        // The text's refusing crewmate changes nothing in the mechanics: the left choice, dragging
        // them away, still presents a PERSON token.
        temp.Text = "Enthralled by the crescendo of their favorite soap opera’s finale, a nine-hour celebration of forbidden love, your crewmate refuses to be evacuated.";
        temp.LeftText = "Drag them away";
        temp.RightText = "Leave them to die";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PERSON));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.PERSON;
        temp.ID = "STORY_10";
        temp.Text = "“I am staying with Beth! Take her children, but leave us alone!” Your crewmate clings to the refrigerator. Someone has lipsticked an impressively sensual face onto the front of the appliance.";
        temp.LeftText = "Take the food";
        temp.RightText = "Grab your crewmate";
        // STORY_10 gates on two types because each side presents a different one. The left side
        // gives PROVISONS and the right side gives PERSON, so both must pass their IN_DECK check.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PERSON));
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PROVISONS));
        // Here the left label is the food and the right label is the crewmate, so the PROVISONS
        // consequence goes left and the PERSON consequence goes right to keep each outcome under
        // its own label.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        //ANIMAL
        temp = new StoryCard();
        temp.SubType = CardSubType.ANIMAL;
        temp.ID = "STORY_11";
        temp.Text = "Your canine pal catches a whiff of something and bolts down a corridor. You don't know what it was the dog could smell, but you do know you'll be unlikely to find him again unless you give chase now.";
        temp.LeftText = "Chase after the dog";
        temp.RightText = "Let it go";
        // STORY_11 is the animal card that takes a dog away. The at-least-1 ANIMAL count ensures
        // there is one to remove.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE, CardSubType.ANIMAL, 1));
        // The removal is attached to the right choice, "Let it go". Chasing the dog, the left
        // choice, keeps it because nothing is attached there.
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        ///Provisons
        temp = new StoryCard();
        // STORY_12 is the first PROVISONS card: an IN_DECK PROVISONS gate and a provisions token
        // for investigating.
        temp.SubType = CardSubType.PROVISONS;
        temp.ID = "STORY_12";
        temp.Text = "The room, its doorway lit by a triangle of feeble lighting, reeks of rare cheeses, spiced sausages, and the scent of alien’s chalky, creamy spoor. It may still be inside.";
        temp.LeftText = "Investigate";
        temp.RightText = "Leave";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PROVISONS));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.PROVISONS;
        temp.ID = "STORY_13";
        temp.Text = "Tentacles swell from the ceiling, pseudopods lashing out to pull you into a sea of small, gasping mouths. There is time to run, but there are also provisions in this room...";
        temp.LeftText = "Fight to the provisions";
        temp.RightText = "Flee";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PROVISONS));
        // STORY_13 gates on both PROVISONS and INJURY because its left choice presents one token
        // of each. Two AddLeftConsequence calls attach two outcomes to the same choice.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.INJURY));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        // Fighting through to the food gives the provisions together with an injury. Fleeing, on
        // the right, has nothing attached.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.INJURY));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        //Monster
        temp = new StoryCard();
        temp.SubType = CardSubType.MONSTER;
        temp.ID = "STORY_14";
        temp.Text = "“They’re friends! They just want us to be our best selves!”  A crewmate, their eyesockets flowering with tiny lilac tendrils, shambles towards you. “Let me show you.”";
        temp.LeftText = "Run Away";
        temp.RightText = "Allow them to show you";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.MONSTER));
        // The MONSTER token is attached to the right choice because RightText is the option of
        // letting the crewmate show you. Running away, on the left, carries nothing.
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.MONSTER));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        //Heal
        temp = new StoryCard();
        // STORY_15 and STORY_16 both use SubType HEAL but work on different token types: STORY_15
        // presents HEAL and STORY_16 removes STRESS.
        temp.SubType = CardSubType.HEAL;
        temp.ID = "STORY_15";
        temp.Text = "You find a corpse splayed over the floor, its ribcage hollowed of meat. Beside the body lies an opened but unused med-kit.";
        temp.LeftText = "Grab medical supplies";
        temp.RightText = "Run Away";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.HEAL));
        // Grabbing the medical supplies presents a HEAL token, which is gated by the IN_DECK HEAL
        // check above.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.HEAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.HEAL;
        temp.ID = "STORY_16";
        temp.Text = "This room is conspicuously serene: there is a television keyed to the latest Martian drama, a recliner, and a bountiful snack bar.";
        temp.LeftText = "Relax for a minute";
        temp.RightText = "Keep going";
        // STORY_16 gates on holding at least 1 STRESS token because its left choice removes one.
        // It deals only in STRESS despite its HEAL SubType.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE, CardSubType.STRESS, 1));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.STRESS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        //Provisons
        temp = new StoryCard();
        temp.SubType = CardSubType.PROVISONS;
        temp.ID = "STORY_17";
        temp.Text = "A drainage pipe dribbles green forth. It looks like something might be hidden inside the foaming mess.";
        temp.LeftText = "Check";
        temp.RightText = "Keep moving";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PROVISONS));
        // STORY_17 repeats STORY_12's provisions pattern: the IN_DECK gate, with the token on the
        // left choice labelled "Check".
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        // STORY_18 is the first INJURY card. PRESENTS_TOKEN_OF_TYPE gives INJURY tokens the same
        // way it gives helpful ones, and what marks them as harmful is the IsBad flag set on the
        // injury tokens further down.
        temp.SubType = CardSubType.INJURY;
        temp.ID = "STORY_18";
        temp.Text = "You arrive at the ruins of a communication terminal. You might be able to broadcast your position, but it might draw the attention of the alien.";
        temp.LeftText = "Radio for help";
        temp.RightText = "Leave";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.INJURY));
        // Radioing for help, the left choice, is the one that costs an injury. Leaving, on the
        // right, carries nothing.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.INJURY));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        //Monster
        temp = new StoryCard();
        temp.SubType = CardSubType.MONSTER;
        temp.ID = "STORY_19";
        temp.Text = "You find a crewmember standing slumped with their head pressed against the wall. They take no notice of your arrival.";
        temp.LeftText = "Greet them";
        temp.RightText = "Sneak away";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.MONSTER));
        // The MONSTER token is on the left choice, "Greet them". Sneaking away carries nothing,
        // unlike STORY_14, where the monster outcome sits on the right.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.MONSTER));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        //STRESS
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_20";
        temp.Text = "You come across a pantry which has been completely overturned, save for a pot of coffee left untouched on the pantry counter. The 'keep warm' light is still on.";
        temp.LeftText = "Drink a cup of coffee";
        temp.RightText = "Leave it alone";
        // STORY_20 repeats STORY_16's stress relief: at least 1 STRESS held, with one removed by
        // the left choice, "Drink a cup of coffee".
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE, CardSubType.STRESS, 1));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.STRESS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_21";
        temp.Text = "You discover a vending machine that has somehow went unaccosted by the alien. Quickly enough, you discover why. The contents are obsolete, mass-produced confectionary from the early 21st century.";
        temp.LeftText = "Pick up supplies";
        temp.RightText = "Leave it alone";
        // STORY_21 has SubType STRESS but gates on and presents PROVISONS, so a card's SubType
        // cannot be used to predict its token effects.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PROVISONS));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.INJURY;
        temp.ID = "STORY_22";
        temp.Text = "The floor meshing gives way beneath your weight. It isn’t a long drop, however. With some luck and athleticism, you might safely land on your feet.";
        temp.LeftText = "Grab something";
        temp.RightText = "Commit to the fall";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.INJURY));
        // STORY_22 gives an INJURY on the left choice, "Grab something". Committing to the fall,
        // on the right, has nothing attached.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.INJURY));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.INJURY;
        temp.ID = "STORY_23";
        temp.Text = "A crewmate has barricaded themselves in the … ceiling. “Go away! You’re going to attract the monster!” They howl, stabbing at you with the blunt end of a foreshortened mop.";
        temp.LeftText = "Persist";
        temp.RightText = "Leave";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.INJURY));
        // STORY_23 follows the same INJURY pattern: persisting, on the left, costs an injury, and
        // leaving costs nothing.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.INJURY));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.INJURY;
        temp.ID = "STORY_24";
        temp.Text = "You enter the room to find two crewmates lasciviously entwined. No matter how you clear your throat, they ignore you.";
        temp.LeftText = "Steal their rations";
        temp.RightText = "Leave";
        // STORY_24 has SubType INJURY but deals in PROVISONS: the IN_DECK gate and the provisions
        // token on the left choice, which steals rations.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PROVISONS));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.INJURY;
        temp.ID = "STORY_25";
        temp.Text = "A thicket of filamented tissue obstructs the entrance to this door. It appears to be moving. It appears to be breathing.";
        temp.LeftText = "Examine";
        temp.RightText = "Leave";
        // STORY_25 likewise has SubType INJURY while its gate and its left outcome are STRESS.
        // Examining the tissue adds stress, and leaving adds nothing.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_26";
        temp.Text = "Through the thick glass of a window, you see what appears to be the last moments of a crew member. They gibber for your attention. ";
        temp.LeftText = "Watch";
        temp.RightText = "Look away";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS));
        // STORY_26 gives a STRESS token for watching, on the left. Looking away, on the right, has
        // nothing attached.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        // STORY_27 to STORY_30 share the STRESS_RELIEF pattern: an IN_DECK gate and a plushie
        // token on the left choice, with nothing on the right.
        temp.SubType = CardSubType.STRESS_RELIEF;
        temp.ID = "STORY_27";
        temp.Text = "You find a plushie. Unlike the rest of the ship, it sits unscatched by disaster. You get the feeling it may be annoyed at its circumstances.";
        temp.LeftText = "Take the plushie";
        temp.RightText = "Leave the plushie";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS_RELIEF));
        // The STRESS_RELIEF token comes from the PL tokens registered below. All of those set
        // IsBad to false.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS_RELIEF));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS_RELIEF;
        temp.ID = "STORY_28";
        temp.Text = "From your hiding place, you watch as coils of alien tissue waft over a shelf full of plushies. To your surprise, you see a pseudopod reach out to -gently- pat a teddy bear.";
        temp.LeftText = "Grab a plushie";
        temp.RightText = "Leave";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS_RELIEF));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS_RELIEF));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS_RELIEF;
        temp.ID = "STORY_29";
        temp.Text = "What was that? You spin around to find a plushie sprawled on the floor behind you, the very image of ‘look, I’m so pitiful, why won’t you take me with you?’";
        temp.LeftText = "Grab the plushie";
        temp.RightText = "Leave";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS_RELIEF));
        // Identical mechanics to STORY_27 and STORY_28; only the ID and text distinguish the card.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS_RELIEF));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS_RELIEF;
        temp.ID = "STORY_30";
        temp.Text = "A plushie is thrust through a crack between the bulwark doors. “It’s too late … for me… but you can still save them.” A voice whimpers from the writhing shadows. “Please…”";
        temp.LeftText = "Grab the plushie";
        temp.RightText = "Leave";
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS_RELIEF));
        // The last of the four plushie cards, which keeps the same left-only reward.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS_RELIEF));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_31";
        temp.Text = "You turn a corner into a brightly lit but abandoned corridor. It seems like a good place to BEHOLD THE WATERS BLACK, APHOTIC NO LIGHT SAVE FOR  THE SO MANY WRITHING EYES LIKE SAPPHIRE YOU AND SEE, YOU CAN SEE, YOU CAN SEE -";
        temp.LeftText = "Run into the bulkhead wall";
        temp.RightText = "Think of cricket";
        // STORY_31 needs both INJURY and STRESS to pass their IN_DECK checks because each side
        // presents one of them. Both of its choices cost something.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.INJURY));
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS));
        // The left choice, running into the wall, gives INJURY, and the right choice gives STRESS.
        // There is no choice here with nothing attached.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.INJURY));
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_32";
        temp.Text = "You turn a corner and freeze. A broken, vaguely humanoid silhouette shambles toward you, SCREAMING through a madrigal of mouths.";
        temp.LeftText = "Run some more";
        temp.RightText = "Throw something";
        // STORY_32 pairs a removal with an addition. At least 1 PROVISONS must be held for the
        // right choice, "Throw something", to take one, and STRESS must pass its IN_DECK check for
        // the left choice to present one.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE, CardSubType.PROVISONS , 1));
        // This IN_DECK prerequisite is given a third argument of 1, a form also used by STORY_33
        // to STORY_36. Earlier IN_DECK lines pass only the type.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.STRESS , 1));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.STRESS));
        // Throwing something costs a provisions token, and running some more costs stress, so each
        // side of STORY_32 has a cost.
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_33";
        temp.Text = "You trip over a first-aid kit. There is a hand still stubbornly attached to the handle.";
        temp.LeftText = "Grab the medical supply";
        temp.RightText = "Leave";
        // STORY_33 has SubType STRESS but gates on and presents HEAL. The left choice takes the
        // first-aid kit.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.HEAL, 1));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.HEAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_34";
        temp.Text = "A group of mangled crewmen move toward you, bobbing heads and flailing limbs. They don't appear to have noticed you yet, but will be upon you shortly...where is that music coming from?";
        temp.LeftText = "Imitate them";
        temp.RightText = "Run!";
        // STORY_34 gates on MONSTER and presents it on the left, "Imitate them". Running, on the
        // right, has nothing attached.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.MONSTER, 1));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.MONSTER));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_35";
        temp.Text = "You stumble onto one of the ship’s many medbays. Unfortunately, there is no time to save both the medical supplies and your screaming crewmate from the attention of the alien.";
        temp.LeftText = "Save the crewmember!";
        temp.RightText = "Save the medical supplies!";
        // STORY_35 needs both HEAL and PERSON to pass their IN_DECK checks because each side
        // presents one of them. Saving the crewmate gives PERSON, and saving the supplies gives
        // HEAL.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.HEAL, 1));
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PERSON, 1));
        // The left and right outcomes follow the labels: PERSON goes with "Save the crewmember!"
        // and HEAL goes with "Save the medical supplies!".
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.HEAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.STRESS;
        temp.ID = "STORY_36";
        temp.Text = "You open a janitor’s closet to find it thoroughly stocked with supplies of every variety. Unfortunately, you don’t have time to requisition them all.";
        temp.LeftText = "Grab medical supplies";
        temp.RightText = "Grab provisions";
        // STORY_36 uses the same two-sided shape: HEAL on the left and PROVISONS on the right,
        // each gated by its own IN_DECK check.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.HEAL, 1));
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.PROVISONS, 1));
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.HEAL));
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PROVISONS));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        // temp2 is reused for every token card under the same rule as temp: each block starts with
        // a new TokenCard, so an earlier registered token is never modified.
        TokenCard temp2 = new TokenCard();
        temp2.SubType = CardSubType.PERSON;
        temp2.ID = "PERSON_0";
        // The text passed in is a template containing the [NAME] marker. GeneratePersonDesc is
        // called once here at build time, and its result is stored in Text, so each person token
        // keeps one description for as long as the dictionaries hold it.
        temp2.Text = StoryHelpers.GeneratePersonDesc("Once a brilliant comedian, [NAME] gave up their scintillant career to see the cosmos. Since they’ve discovered a profound aptitude for writing commercial jingles.");
        temp2.TextureInfo = new TextureInfo();
        // All seven person tokens share the Person texture and the PersonParticle material. They
        // differ only in ID and text.
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Person;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PersonParticle;
        // Person tokens turn on particles but never assign IsBad, so it keeps whatever value
        // TokenCard starts with. Provisions and animals below do the same, while injury, stress
        // and monster tokens set it true and plushie and heal tokens set it false.
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PERSON;
        temp2.ID = "PERSON_1";
        // The same template process as PERSON_0. The [NAME] marker inside the sentence is left for
        // GeneratePersonDesc to handle.
        temp2.Text = StoryHelpers.GeneratePersonDesc("A veritable genius in the kitchen, [NAME] is nonetheless universally distrusted by their crowd. Their penchant for snacking on alien produce has been described in peer reports as, ‘Odd.’");
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Person;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PersonParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PERSON;
        temp2.ID = "PERSON_2";
        temp2.Text = StoryHelpers.GeneratePersonDesc("Charming, hilariously profane, and a natural with small dogs, [NAME] ruled last year’s karaoke competition. Unfortunately, they’re rather inept as a nurse.");
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Person;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PersonParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PERSON;
        temp2.ID = "PERSON_3";
        temp2.Text = StoryHelpers.GeneratePersonDesc("The only reason that [NAME] is on the payroll is because they’re related to MegaCorp Corporation’s Assistant Vice Director of Finance. On the bright side, they’re preternaturally good at making baklava.");
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Person;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PersonParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PERSON;
        temp2.ID = "PERSON_4";
        // PERSON_4 has the shortest template, but it still passes through GeneratePersonDesc like
        // the others.
        temp2.Text = StoryHelpers.GeneratePersonDesc("You have no idea who [NAME] is, or how they came aboard.");
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Person;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PersonParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PERSON;
        temp2.ID = "PERSON_5";
        temp2.Text = StoryHelpers.GeneratePersonDesc("Despite their tendency to speak in third person, [NAME] is popular with their crewmates. Their habit of eating spatulas is a point of contention, however.");
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Person;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PersonParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PERSON;
        temp2.ID = "PERSON_6";
        // PERSON_6 is the last of the seven PERSON tokens, PERSON_0 to PERSON_6.
        temp2.Text = StoryHelpers.GeneratePersonDesc("No one likes [NAME]. It might have something to do with the fact they endlessly desanitize the communication devices.");
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Person;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PersonParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        //PROVISON
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        // The provisions tokens share the Provision texture and the ProvisionParticle material.
        // Nine are registered, from PROV_0 to PROV_7 plus PROV_4_1.
        temp2.ID = "PROV_0";
        temp2.Text = "A trove of umeboshi rice balls, canned salmon, and watermelon juice. Hardly the most traditional rations, but it’d serve.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        temp2.ID = "PROV_1";
        temp2.Text = "Vacuum-packed fried chicken, celery by the sheaf, nutritional paste and no small amount of cherry soda. Plenty to trade with other passengers.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        temp2.ID = "PROV_2";
        temp2.Text = "Whoever packed this emergency kit had no joy in their soul: it is water, medicine, protein powder, glucose tablets, and little else.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        temp2.ID = "PROV_3";
        // PROV_3, PROV_5, PROV_6 and PROV_7 share the same text. Only their distinct IDs keep them
        // as separate dictionary entries, since AddCard keys by ID and would throw on a repeat.
        temp2.Text = "A standard assortment of provisions.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        temp2.ID = "PROV_4";
        temp2.Text = "Licorice fish and gummy worms define the bulk of this provision pack. With any luck, they might be of the fortified variety. If not, let’s hope the other evacuees might be willing to trade.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        // PROV_4_1 sits between PROV_4 and PROV_5. AddCard requires only distinct strings, so this
        // ID needs no place in a numeric sequence.
        temp2.ID = "PROV_4_1";
        temp2.Text = "Vegetables. Nothing but vegetables. Vacuum-packed, leavened between handfuls of dry ice. They won’t be fresh but they will be fibrous.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        temp2.ID = "PROV_5";
        temp2.Text = "A standard assortment of provisions.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        temp2.ID = "PROV_6";
        temp2.Text = "A standard assortment of provisions.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.PROVISONS;
        temp2.ID = "PROV_7";
        temp2.Text = "A standard assortment of provisions.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Provision;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        temp2.TextureInfo.scale = new Vector2(1, 1);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.ProvisionParticle;
        temp2.ShouldShowParticles = true;
        AddCard(temp2);
        //ANIMAL
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        // The nine dog tokens, DOGGO_0 to DOGGO_8, all share the Dogs texture. Unlike every other
        // card, each uses scale 0.333 on both axes and a different uv offset.
        temp2.ID = "DOGGO_0";
        temp2.Text = "Enamoured of naps, silk blouses, and other dogs’ chew-toys, Ronaldo is the consummate canine hedonist. His only flaw? Acute flatulence.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.uv = new Vector2(0, 0f);
        // With scale 0.333, uv steps through 0, 0.333 and 0.667 on each axis. The dogs take the
        // offsets (0,0), (0.333,0), (0.667,0), then the same three x values at y 0.333 and at y
        // 0.667, with no combination used twice.
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_1";
        temp2.Text = "Deeply philosophical even for a dog, Sadie is haunted by impossible conundrums: what precisely defines a ‘good girl’ and how can one know when they’ve achieved such an exalted status?";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        // DOGGO_1 assigns scale before uv, unlike DOGGO_0. They are separate fields, so the order
        // of assignment makes no difference.
        temp2.TextureInfo.uv = new Vector2(0.333f, 0);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_2";
        temp2.Text = "Bella is the perfect example of what every space dog should be: courageous, even-tempered, and clever enough to play four-dimensional games of fetch.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        // The offset 0.667 plus the width 0.333 reaches 1.0, so this third column ends at the
        // texture's edge.
        temp2.TextureInfo.uv = new Vector2(0.667f, 0);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_3";
        temp2.Text = "Despite the name, Bull is not a very big dog. In fact, he is a very, very small dog, so small, in fact, that he is occasionally mistaken for the resident chinchilla.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        // DOGGO_3 begins the second row: x returns to 0 and y becomes 0.333.
        temp2.TextureInfo.uv = new Vector2(0, 0.333f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_4";
        temp2.Text = "Born to terrestrial parents, Luna never quite developed a knack for living in space. Instead of pirouetting elegantly through the air, she dogpaddles through the zero-gravity parks.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        temp2.TextureInfo.uv = new Vector2(0.333f, 0.333f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_5";
        temp2.Text = "Brutus will eat anything: bacon, celery, 3D-printed veal, the detritus of last night’s Sunday roast, stale pastries, books, shoes, circuitry, dice, the cartridges for your security team’s plasma guns.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        // DOGGO_5 completes the middle row at (0.667, 0.333).
        temp2.TextureInfo.uv = new Vector2(0.667f, 0.333f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_6";
        temp2.Text = "Once the property of a bad-tempered gambler, Engine has now become the spoiled mascot of the engineering crew. In exchange for their adulation, Engine spends all his time defending his namesakes from mice.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        // DOGGO_6 begins the third row at y 0.667, where the region again ends at 0.667 plus
        // 0.333, the texture edge.
        temp2.TextureInfo.uv = new Vector2(0, 0.667f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_7";
        temp2.Text = "If someone could just harness the kinetic force of Murphy’s tail wagging, it’d be possible to power the ship forever.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        temp2.TextureInfo.uv = new Vector2(0.333f, 0.667f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.ANIMAL;
        temp2.ID = "DOGGO_8";
        temp2.Text = "Some animals are built for love and others are built to inspire fear. War’s owner was clearly hoping that their pup might grow up to be intimidating. Spoiler: he didn’t.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Dogs;
        temp2.TextureInfo.scale = new Vector2(0.333f, 0.333f);
        // DOGGO_8 takes the last offset, (0.667, 0.667). Adding a tenth dog would need either a
        // cell already in use or a change of scale.
        temp2.TextureInfo.uv = new Vector2(0.667f, 0.667f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.AnimalParticle;
        temp2.ShouldShowParticles = true;

        AddCard(temp2);

        //injury
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        // The ten injury tokens use four texts spread across distinct IDs, such as INJ0, INJ01 and
        // INJ02 sharing one text. All share the Injury texture and the InjuryParticle material.
        temp2.ID = "INJ0";
        temp2.Text = "An inconvenient wound.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        // IsBad is set true on every injury token, which separates them from the plushie and heal
        // tokens, where it is set false.
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ01";
        temp2.Text = "An inconvenient wound.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ02";
        temp2.Text = "An inconvenient wound.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        // The IDs INJ1, INJ11 and INJ12 are plain strings. INJ11 is not a number and does not
        // clash with INJ1, because the keys compare as whole strings.
        temp2.ID = "INJ1";
        temp2.Text = "An unfortunate injury.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ11";
        temp2.Text = "An unfortunate injury.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ12";
        temp2.Text = "An unfortunate injury.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ2";
        temp2.Text = "It's just a flesh wound... Right?";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ21";
        temp2.Text = "It's just a flesh wound... Right?";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ3";
        temp2.Text = "Bruising that may be indicative of worse things.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.INJURY;
        temp2.ID = "INJ4";
        temp2.Text = "I won't lie to you, it looks bad.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Injury;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.InjuryParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        //STRESS
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        // The eleven stress tokens follow the injury layout: the Stress texture, the
        // StressParticle material, particles on, and IsBad true.
        temp2.ID = "STR0";
        temp2.Text = "You are carrying a measure of stress.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR01";
        temp2.Text = "You are carrying a measure of stress.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR02";
        temp2.Text = "You are carrying a measure of stress.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR12";
        temp2.Text = "A pressing concern weighs down on you.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR14";
        temp2.Text = "A pressing concern weighs down on you.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        // STR1 is registered after STR12 and STR14. Registration order has no effect on lookup,
        // since the dictionaries find tokens by key.
        temp2.ID = "STR1";
        temp2.Text = "A pressing concern weighs down on you.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR2";
        temp2.Text = "The pressures of life bend your back.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        // STR214 is just another distinct key. Like the other stress IDs, it encodes nothing that
        // the code here reads.
        temp2.ID = "STR214";
        temp2.Text = "The pressures of life bend your back.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR21";
        temp2.Text = "The pressures of life bend your back.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR22";
        temp2.Text = "The pressures of life bend your back.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS;
        temp2.ID = "STR23";
        temp2.Text = "You could really use a vacation.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Stress;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.StressParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        //MONSTER
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        // The ten monster tokens use the Monster texture and the MonsterParticle material, with
        // IsBad true. MON0 and MON1 each have two copies with the same text under the suffixes _1
        // and _2.
        temp2.ID = "MON0";
        temp2.Text = "IT CURLS YOUR BONES, IT BREATHES";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON0_1";
        temp2.Text = "IT CURLS YOUR BONES, IT BREATHES";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON0_2";
        temp2.Text = "IT CURLS YOUR BONES, IT BREATHES";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON1";
        temp2.Text = "EYES, PRESSED TO THE ROOTS OF YOUR TEETH";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON1_1";
        temp2.Text = "EYES, PRESSED TO THE ROOTS OF YOUR TEETH";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON1_2";
        temp2.Text = "EYES, PRESSED TO THE ROOTS OF YOUR TEETH";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON2";
        // MON2 to MON5 each appear once, so only MON0 and MON1 have several entries sharing a
        // text.
        temp2.Text = "YOU SEE NOW, YOU SEE, YOU CAN SEE";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON3";
        temp2.Text = "COILING FRONDS OF MEAT, SLOPPING FROM YOUR EYELIDS";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON4";
        temp2.Text = "YOUR THROAT, BROKEN INTO MUSIC";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.MONSTER;
        temp2.ID = "MON5";
        temp2.Text = "NO FINGERS, ONLY TENTACLES";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Monster;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.MonsterParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = true;

        AddCard(temp2);
        //PLUSHIE
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS_RELIEF;
        // The six plushie tokens have SubType STRESS_RELIEF, matching the type that STORY_27 to
        // STORY_30 present. They use the Plushie texture and the PlushieParticle material.
        temp2.ID = "PL0";
        temp2.Text = "A diminutive polar bear plush: criminally soft, bewilderingly sweet-looking.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Plushie;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PlushieParticle;
        temp2.ShouldShowParticles = true;
        // IsBad is assigned false explicitly here and on the heal tokens rather than left at
        // TokenCard's starting value.
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS_RELIEF;
        temp2.ID = "PL1";
        temp2.Text = "A majestic owl with a breast that appears cobbled from multiple security blankets, each section a sweet example of paisley. ";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Plushie;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PlushieParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS_RELIEF;
        temp2.ID = "PL2";
        temp2.Text = "An impossibly small bunny plushie, its bottom weighted with beans.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Plushie;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PlushieParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS_RELIEF;
        temp2.ID = "PL3";
        temp2.Text = "A soft orange ball masquerading as a slightly bossy-looking fox.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Plushie;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PlushieParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS_RELIEF;
        temp2.ID = "PL4";
        temp2.Text = "An aggressively round hedgehog plush. His expression is incredibly grave.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Plushie;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PlushieParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.STRESS_RELIEF;
        temp2.ID = "PL5";
        temp2.Text = "A scraggly brown indignant looking bovine plushie. He has one wonky horn.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Plushie;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.PlushieParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        // The six heal tokens have SubType HEAL, the type presented by STORY_15, STORY_33,
        // STORY_35 and STORY_36. HE0, HE0_1 and HE0_2 share one text under three keys.
        temp2.SubType = CardSubType.HEAL;
        temp2.ID = "HE0";
        temp2.Text = "A basic first-aid kit.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Heal;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.HealParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.HEAL;
        temp2.ID = "HE0_1";
        temp2.Text = "A basic first-aid kit.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Heal;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.HealParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.HEAL;
        temp2.ID = "HE0_2";
        temp2.Text = "A basic first-aid kit.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Heal;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.HealParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.HEAL;
        temp2.ID = "HE1";
        temp2.Text = "An exemplary collection of drugs.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Heal;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.HealParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.HEAL;
        temp2.ID = "HE2";
        temp2.Text = "Medical paraphernalia of a holistic nature.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Heal;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.HealParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);
        temp2 = new TokenCard();
        temp2.SubType = CardSubType.HEAL;
        temp2.ID = "HE3";
        // HE3 is the last token registered. After it come only the two chain story cards.
        temp2.Text = "A bag of gleaming, incredibly animate space leeches.";
        temp2.TextureInfo = new TextureInfo();
        temp2.TextureInfo.texture = TextureBankBehaviour.Instance.Heal;
        temp2.TextureInfo.scale = new Vector2(1f, 1f);
        temp2.TextureInfo.uv = new Vector2(0f, 0f);
        temp2.ParticleMaterial = TextureBankBehaviour.Instance.HealParticle;
        temp2.ShouldShowParticles = true;
        temp2.IsBad = false;

        AddCard(temp2);

        temp = new StoryCard();
        // CHAIN_0_0 and CHAIN_0_1 use SubType CHAIN and are linked by a CHAIN_EVENT consequence
        // rather than by token types.
        temp.SubType = CardSubType.CHAIN;
        temp.ID = "CHAIN_0_0";
        temp.Text = "A sharp shiver of motion draws the attention of a canine companion. It howls a challenge and races down a corridor, its barking full of grim resolution.";
        temp.LeftText = "Catch the dog!";
        temp.RightText ="Leave it";
        // The gate asks for at least 2 ANIMAL tokens held, a higher count than the other removal
        // cards use, and both of this card's choices remove one.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE, CardSubType.ANIMAL, 2));
        // CHAIN_0_1, which this leads to, presents an ANIMAL token, so the token deck must still
        // hold one.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK, CardSubType.ANIMAL));
        // The CHAIN_EVENT consequence carries CardSubType.CHAIN, the number 0 and the string
        // "CHAIN_0_1", which matches the ID of the card registered next. It holds only the string,
        // so the target can be added afterwards, but renaming either ID alone breaks the link.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.CHAIN_EVENT, CardSubType.CHAIN, 0, "CHAIN_0_1"));
        // On the left, the chain event is attached first and the ANIMAL removal second, so the
        // left list holds the two consequences in that order.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        // The right choice carries only the removal, so either answer costs one ANIMAL token.
        // Starting from 2 held, choosing either side leaves 1, and only the left side also carries
        // the event pointing at CHAIN_0_1.
        temp.AddRightConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        AddCard(temp);
        temp = new StoryCard();
        temp.SubType = CardSubType.CHAIN;
        // This ID must match the string given to the CHAIN_EVENT consequence on CHAIN_0_0.
        temp.ID = "CHAIN_0_1";
        temp.Text = "You see what you think is the quiver of the dog's tail, vanishing around a corner.";
        temp.LeftText = "Follow that tail";
        temp.RightText = "Forget it";
        // CHAIN_0_1's only gate is IS_CHAIN_EVENT for CHAIN. It carries no token prerequisite of
        // its own.
        temp.AddPrerequisite(new StoryPrerequisite(StoryPrerequitieType.IS_CHAIN_EVENT, CardSubType.CHAIN));
        // Following the tail presents an ANIMAL token, and forgetting it has nothing attached. On
        // the path CHAIN_0_0 left, then CHAIN_0_1 left, the ANIMAL consequences are one removal
        // followed by one presentation.
        temp.AddLeftConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.ANIMAL));
        temp.TextureInfo = new TextureInfo();
        temp.TextureInfo.texture = TextureBankBehaviour.Instance.GetRandomStoryTex();
        temp.TextureInfo.uv = new Vector2(0, 0f);
        temp.TextureInfo.scale = new Vector2(1, 1);
        // This is the final registration in Awake. After it, AllCards holds 39 story cards and 68
        // token cards.
        AddCard(temp);
    }
}
