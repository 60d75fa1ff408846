using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using SelvaRa.Exam;
using SelvaRa.TreeHelper;
using Xunit;

public class MixTests
{
    static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }

    [Fact]
    public void SwapAnswersMarksTheKeyOptionAndSavesTheNewOrder()
    {
        var q = new QuestionNode("") { A1 = "C", A2 = "A", A3 = "B", A4 = "D", A5 = "E", TheAnswer = "A", A1Swap = true, A2Swap = true, A3Swap = true };
        var f = new SwapAnswers { quest = q, NoOfAnswers = 4 };
        f.Show();
        var nodes = Get<MirenoTree>(f, "tvMain").DataNodes;
        Assert.Equal("A", nodes.Cast<QuestionNode>().Single(n => n.Descr == "X").Nbr);
        Node key = nodes[1];
        nodes.Remove(key);
        nodes.Insert(0, key);
        f.GetType().GetMethod("bnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
        Assert.Equal("ACBDE", q.A1 + q.A2 + q.A3 + q.A4 + q.A5);
        Assert.Equal("A", q.SwapAnswer);
    }
}
