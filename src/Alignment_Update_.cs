/// <summary>
/// Four corner choices plus None, which as the first member is the default value.
/// </summary>
public enum Alignment_Update_ { None, LeftTop, RightTop, LeftBot, RightBot}
