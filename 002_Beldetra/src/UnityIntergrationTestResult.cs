/// <summary>
/// Holds one assertion outcome: message, expected and actual values as text, pass flag, and the
/// test method name that the bundle adds later for its report.
/// </summary>
public class UnityIntergrationTestResult
{
    private readonly string _message = "Not Run Yet";
    private bool _hasPassed;
    private string TestMethodName = string.Empty;
    private string _expected = string.Empty;
    private string _result = string.Empty;

    public UnityIntergrationTestResult(string message, object expected, object result, bool assertion)
    {
        _message = message;
        // Values become strings at construction, so later changes to those objects do not alter
        // the report.
        _expected = expected.ToString();
        _result = result.ToString();
        _hasPassed = assertion;
    }

    public override string ToString()
    {
        string test = TestMethodName + "\r\n" + _message + "\r\nExpected: " + _expected + "\r\nResult: " + _result;
        return test;
    }

    public void SetTestMethodName(string name)
    {
        TestMethodName = name;
    }

    public bool HasPassed()
    {
        return _hasPassed;
    }
}
