/// <summary>
/// Drag for the ear torch, which Torch_Ear takes away and gives back by this name.
/// </summary>
public class DragTorch : Drag { }
