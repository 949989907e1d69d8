using Xunit;
public class Smoke { [Fact] public void Runs() { Assert.Equal(0.0, iutility.GblVal.ConvertToDoubleQ("x")); } }
