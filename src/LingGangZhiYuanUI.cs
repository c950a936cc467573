/*
 * Declares an empty ComponentBase subclass with no fields or behaviour of its own.
 */
using UnityEngine;



public class LingGangZhiYuanUI : ComponentBase
{
}
