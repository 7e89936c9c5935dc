/*
 * Binds a message collection to the settings form. On construction it shows the collection's name
 * and the framing of its first owned source. If the collection is null or has no sources, it shows
 * a looked-up default name with MessageFraming.Default instead. ChangeFraming either changes only
 * the character encoding or, after an optional confirmation, runs a FramingUpdateTask.
 */
using System.Linq;
using ZensaLor.Core;

internal sealed class MessageCollectionContent : ConfigurableBase
{
	private readonly SettingsForm form;
	private readonly MessageCollection messages;

	public MessageCollection Messages => this.messages;

	public MessageCollectionContent(SettingsForm form, MessageCollection messages)
		: base(form)
	{
		this.form = form;
		this.messages = messages;
		this.ShowCurrentFraming();
	}

	public void ChangeFraming(MessageFraming framing)
	{
		// A match needs an owned source whose framing has the same name and compares equal through
		// Equals(framing, true).
		var sameFraming = this.Messages.OwnedSources.Any(source => source.Framing.Name == framing.Name && source.Framing.Equals(framing, true));
		// For a matching framing that carries an encoding, only the encoding is changed and a
		// source event is published; no task runs.
		if (sameFraming && framing.Encoding != null)
		{
			this.Messages.ChangeCharacterEncoding(framing);
			this.Context.EventBus.Publish<MessageSourceEventArgs>(ViewEventKeys2.MessageSourceEvent, this, new MessageSourceEventArgs(this.Messages, null));
			return;
		}

		// Asks for confirmation only when any message is modified; a rejected confirmation leaves
		// the framing unchanged.
		if (this.Messages.Any(message => ((IMessageData)message).Modified))
		{
			var confirm = new ConfirmEventArgs(StringResolver.LookupString(63768), StringResolver.LookupString(64070));
			if (!this.Context.EventBus.Publish<ConfirmEventArgs>(DialogEventKeys.ConfirmEvent, this, confirm).Confirmed)
				return;
		}

		this.Context.Commands.Execute(new FramingUpdateTask(this.Context, this.Messages, framing));
	}

	private void ShowCurrentFraming()
	{
		var name = StringResolver.LookupString(64078);
		var framing = MessageFraming.Default;
		if (this.Messages != null && this.Messages.OwnedSources.Count != 0)
		{
			name = this.Messages.Name;
			framing = this.Messages.OwnedSources[0].Framing;
		}

		this.form.SetFraming(name, framing);
	}
}
