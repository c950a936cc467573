// Stand-in for DOTween's DG.Tweening.Ease (Demigiant DOTween, not the real library): the easing curves a tween can follow (those the game uses, and DOTween's default OutQuad).
namespace DG.Tweening
{
    public enum Ease
    {
        Unset = 0,
        Linear = 1,
        OutQuad = 6
    }
}
