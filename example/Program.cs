// The host's part: frames, clock, pointer and the game's menu.
using System;
using System.Collections.Generic;
using ContinueGame;
using UnityEngine;

var hover = new ContinueButtonHover();
var button = new ContinueButton();
var menuReady = true;
// Reads the attempt number from button.Attempts when the call happens, so it shows the attempt
// being made.
button.Connect = password =>
    Console.WriteLine($"connect, attempt {button.Attempts.Attempt}" + (password ? ", with password" : ""));
button.MenuReady = () => menuReady;
// Each handler gets the line's last word: "fail Password" passes "Password", while a bare "click"
// passes "click", which is ignored.
var events = new Dictionary<string, Action<string>>
{
    ["enter"] = _ => hover.OnPointerEnter(null),
    ["exit"] = _ => hover.OnPointerExit(null),
    ["disable"] = _ => hover.SendMessage("OnDisable"),
    ["click"] = _ => button.Click(),
    ["fail"] = kind => Console.WriteLine(button.Failed(Enum.Parse<ResumeFailure>(kind)) ? "waiting" : "given up"),
    ["password"] = _ => button.PasswordConfirmed(),
    ["cancel"] = _ => button.Attempts.Cancel(),
    ["menu"] = state => menuReady = state == "ready",
    ["wait"] = seconds =>
    {
        // The clock moves before Update runs, so the button sees the elapsed seconds on that call.
        Time.realtimeSinceStartup += float.Parse(seconds);
        button.SendMessage("Update");
    },
};
// Reading stops at end of input, when ReadLine gives null.
while (Console.ReadLine()?.Split(' ') is { } words)
{
    events[words[0]](words[^1]);
    if (words[0] is "enter" or "exit" or "disable")
    {
        Console.WriteLine($"hovered {hover.IsHovered}");
    }
}
