using UnityEngine;

public class TokenCard : BaseCard
{
    public bool IsBad;

    /// <summary>
    /// Sets the fixed token type and the choice labels. IsBad is read here during construction, so
    /// its value at this point decides which pair of labels is used.
    /// </summary>
    public TokenCard()
    {
        Type = CardType.TOKEN;

        if(IsBad)
        {
            LeftText = "Oh dear";
            RightText = "Argh!";
        }
        else
        {
            LeftText = "Yay!";
            RightText = "Ok";
        }
    }
}
