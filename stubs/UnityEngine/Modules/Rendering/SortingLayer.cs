// Stand-in for Unity's UnityEngine.SortingLayer (not the real engine): the project's sorting layers as a fixed table of 32 ("Default" first).
namespace UnityEngine
{
    public struct SortingLayer
    {
        static SortingLayer[] s_Layers;

        public int id { get; private set; }
        public string name { get; private set; }

        public static SortingLayer[] layers
        {
            get
            {
                if (s_Layers == null)
                {
                    s_Layers = new SortingLayer[32];
                    for (int i = 0; i < s_Layers.Length; i++)
                        s_Layers[i] = new SortingLayer { id = i, name = i == 0 ? "Default" : "Layer" + i };
                }
                return (SortingLayer[])s_Layers.Clone();
            }
        }
    }
}
