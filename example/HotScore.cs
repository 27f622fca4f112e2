using Google.Protobuf;

/// <summary>
/// A hot-update message class with one int field, as protoc writes it for
/// <c>message HotScore { int32 value = 1; }</c>. It lives in the interpreter, so host code sees it
/// only through the IMessage adaptor.
/// </summary>
public class HotScore
{
    public int Value;

    public void MergeFrom(CodedInputStream input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                default:
                    input.SkipLastField();
                    break;
                case 8:
                    Value = input.ReadInt32();
                    break;
            }
        }
    }

    public void WriteTo(CodedOutputStream output)
    {
        if (Value != 0)
        {
            output.WriteRawTag(8);
            output.WriteInt32(Value);
        }
    }

    public int CalculateSize()
    {
        int size = 0;
        if (Value != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(Value);
        }
        return size;
    }
}
