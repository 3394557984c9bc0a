/*
 * Drives scenes through Scene.Load and Scene.Frame and checks the text each frame prints: window
 * headers, field lines, buttons and the server's logged reply. A scene keeps its state between Run
 * calls, so typed text and whether the form is shown carry over from one call to the next. The
 * local HTTP server starts once for the class, before any test posts a form.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
    static Tests() => Unitymysql.Start();

    // Runs one frame for each action and returns what it printed.
    static string Run(GameObject scene, params string[] actions)
    {
        var screen = new StringWriter();
        // Each call gets a fresh writer, so the returned text holds only this call's frames.
        Console.SetOut(screen);
        foreach (var action in actions) Scene.Frame(scene, action);
        return screen.ToString();
    }

    [Fact]
    public void LoginLogsTheServersReply()
    {
        var login = Scene.Load("login");
        var screen = Run(login, "nom=alice", "pass=secret", "click ENTRER");
        Assert.Contains("[controle des visiteur] at 530,295", screen);
        // PasswordField prints one mask character for each typed character, so the six-letter
        // password shows as six.
        Assert.Contains("pass: ******", screen);
        Assert.Contains("Login accepter", screen);
        Assert.Contains("Login refuser", Run(login, "pass=wrong", "click ENTRER"));
    }

    [Theory]
    [InlineData("login", "nom", "pass")]
    [InlineData("scolarite", "Nom(*)", "Niveau(*)", "Demande(*)", "CIN(*)", "CNE(*)")]
    public void NettoyerEmptiesEveryField(string name, params string[] labels)
    {
        var scene = Scene.Load(name);
        // In the login scene these actions find no handler and no matching button, so they only
        // run frames, and one theory covers both scenes.
        Run(scene, "enter", "click Scolarité");
        foreach (var label in labels) Run(scene, label + "=x");
        // Field prints the label, a colon, a space and the value, so only an empty field ends in
        // colon-space-newline.
        Assert.DoesNotContain(": \n", Run(scene, ""));
        var screen = Run(scene, "click Nettoyer", "");
        foreach (var label in labels) Assert.Contains(label + ": \n", screen);
    }

    [Fact]
    public void ZoneShowsTheButtonThatTogglesTheForm()
    {
        var scene = Scene.Load("scolarite");
        Assert.Empty(Run(scene, ""));
        var screen = Run(scene, "enter");
        Assert.Contains("(Scolarité)", screen);
        Assert.DoesNotContain("Demande de Documents", screen);
        Assert.Contains("[Demande de Documents] at 640,360", Run(scene, "click Scolarité"));
        Assert.Empty(Run(scene, "leave"));
    }

    [Fact]
    public void RequestNeedsEveryFieldThenClosesTheForm()
    {
        var scene = Scene.Load("scolarite");
        var form = scene.GetComponent<scolarite>();
        Run(scene, "enter", "click Scolarité", "Nom(*)=Karim", "Niveau(*)=L3", "Demande(*)=Attestation", "CIN(*)=AB1234");
        // CNE(*) is still empty, so the server answers Champs obligatoires and the form stays
        // enabled.
        Assert.Contains("Champs obligatoires", Run(scene, "click ENTRER"));
        Assert.True(form.enabled);
        Assert.Contains("Login accepter", Run(scene, "CNE(*)=R130", "click ENTRER"));
        Assert.False(form.enabled);
        Assert.Empty(Run(scene, ""));
    }
}
