/*
 * Wires a score trigger into the trigger system and drives it from the command line. For each
 * script, ScoreTriggerLoader builds a trigger. Its ScoreEvent writes SCORE into the trigger's data
 * bank, its ScoreAboveCondition compares SCORE with the script's THRESHOLD, and its
 * PrintScoreAction writes a message and the score to the console. Main registers the loader's
 * group, activates it, fires every loaded ScoreEvent once per argument, and then deactivates the
 * group.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using RalveZa.TriggerSystem.Bridge;
using RalveZa.TriggerSystem.Impl;

using UnityEngine;

namespace RalveZa.TriggerSystem.Example
{
    /// <summary>
    /// The event declares int as its value type, which matches the int that Fire takes and the
    /// SCORE entry it writes.
    /// </summary>
    [TriggerEvent("score", "Score", "Game", "Fires when the player scores.", "Player scores", typeof(int))]
    [TriggerDataBank("The score just made.", "SCORE", false)]
    public class ScoreEvent : ITriggerEvent
    {
        private ITrigger trigger;
        private ITriggerDataBankProvider dataBank;

        public void Activate(ITrigger trigger)
        {
            this.trigger = trigger;
        }

        public void Deactivate()
        {
            trigger = null;
        }

        public void SetDataBank(ITriggerDataBankProvider triggerDataBank)
        {
            dataBank = triggerDataBank;
        }

        /// <summary>
        /// Does nothing while unarmed. When armed, SetDataBank must already have been called. The
        /// score is written before the trigger is told, so its conditions and actions can read
        /// SCORE. The false flag makes SCORE non-persistent, and the tests show such values are
        /// cleared once the trigger has handled the event.
        /// </summary>
        public void Fire(int score)
        {
            if (trigger != null)
            {
                dataBank.SetValue("SCORE", score, false);
                trigger.OnEventFired(this);
            }
        }
    }

    [TriggerValue("score_above", "Score above", "Game", "Score is above {0}")]
    [TriggerParam(0, "The number that the score must pass.")]
    public class ScoreAboveCondition : TriggerValue<bool>
    {
        /// <summary>
        /// Strictly greater: with parameter 0 at 100, a SCORE of 150 gives true and a SCORE of 100
        /// gives false.
        /// </summary>
        public override bool GetValue()
        {
            return dataBank.GetValue<int>("SCORE") > GetParamValue<int>(0);
        }
    }

    [TriggerAction("print_score", "Print score", "Game", "Prints a message and the score.", "Print {0}")]
    [TriggerParam(0, "The message to print.")]
    public class PrintScoreAction : TriggerAction
    {
        public override IEnumerator Execute()
        {
            Console.WriteLine(GetParamValue<string>(0) + " " + dataBank.GetValue<int>("SCORE"));
            yield break;
        }
    }

    /// <summary>
    /// Builds one trigger per script: a score event, a score-above-THRESHOLD condition and a print action.
    /// </summary>
    public class ScoreTriggerLoader : ITriggerDataLoader
    {
        /// <summary>
        /// Gains one ScoreEvent per script on each LoadTriggers call, so the caller can fire the
        /// events.
        /// </summary>
        public List<ScoreEvent> scoreEvents { get; private set; } = new List<ScoreEvent>();

        private GameObject triggerContainer;
        private GameObject actionContainer;
        private List<TriggerScriptInfo> triggerScripts;

        public void Init(GameObject triggerContainer, GameObject actionContainer, List<TriggerScriptInfo> triggerIds)
        {
            this.triggerContainer = triggerContainer;
            this.actionContainer = actionContainer;
            this.triggerScripts = triggerIds;
        }

        public List<ITrigger> LoadTriggers()
        {
            List<ITrigger> triggers = new List<ITrigger>();
            foreach (TriggerScriptInfo info in triggerScripts)
            {
                TriggerValue<int> threshold = new TriggerValue<int>();
                // The threshold is a literal with no parameters, holding the script's initial
                // THRESHOLD entry, so each script needs one.
                threshold.Init(new List<ITriggerValue>(), info.initialDatabankValues.Find(value => value.name == "THRESHOLD").value);
                ScoreAboveCondition condition = new ScoreAboveCondition();
                // The condition's own value is null because ScoreAboveCondition computes its
                // result in GetValue; the threshold becomes its parameter 0.
                condition.Init(new List<ITriggerValue> { threshold }, null);

                TriggerValue<string> message = new TriggerValue<string>();
                message.Init(new List<ITriggerValue>(), "High score!");
                PrintScoreAction action = actionContainer.AddComponent<PrintScoreAction>();
                action.Init(new List<ITriggerValue> { message });

                ScoreEvent scoreEvent = new ScoreEvent();
                scoreEvents.Add(scoreEvent);

                // The setup also receives the initial values, so the trigger's bank starts with
                // THRESHOLD, as the tests show for INITIAL.
                TriggerSetup setup = new TriggerSetup(info.triggerScriptId, "Score", info.initialDatabankValues);
                setup.events.Add(scoreEvent);
                setup.conditions.Add(condition);
                setup.actions.Add(action);
                Trigger trigger = triggerContainer.AddComponent<Trigger>();
                trigger.Setup(setup);
                triggers.Add(trigger);
            }
            return triggers;
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            ITriggerService triggerService = new TriggerService();
            // Init must come first, because it creates the dictionary that AddTriggerGroup writes
            // into.
            triggerService.Init();

            ScoreTriggerLoader loader = new ScoreTriggerLoader();
            loader.Init(new GameObject("Triggers"), new GameObject("Actions"), new List<TriggerScriptInfo>
            {
                new TriggerScriptInfo("HighScore", new List<DataBankValue> { new DataBankValue("THRESHOLD", 100) })
            });
            triggerService.AddTriggerGroup("Scores", new TriggerGroup("Scores", loader));
            triggerService.ActivateTriggers("Scores");

            foreach (string arg in args)
            {
                foreach (ScoreEvent scoreEvent in loader.scoreEvents)
                {
                    // int.Parse throws FormatException on a non-number. With THRESHOLD 100, an
                    // argument of 150 prints "High score! 150", while 100 prints nothing.
                    scoreEvent.Fire(int.Parse(arg));
                }
            }

            triggerService.DeactivateTriggers("Scores");
        }
    }
}
