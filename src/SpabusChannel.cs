/*
 * Groups the input, output, setting and variable points of one numbered channel, each in its own
 * list kept sorted by address. The add*Range methods create points for an inclusive address range
 * unless an existing point of that kind already lies in it. DataChanged is raised by
 * SpabusSlaveDriver.autoSim after inputs of the channel change.
 */
using System;
using System.Collections;

namespace SerialTunnel
{
	/// <summary>
	/// Summary description for SpabusChannel.
	/// </summary>
	public class SpabusChannel
	{		
		public int number;
		public ArrayList inputs;
		public ArrayList outputs;
		public ArrayList settings;
		public ArrayList variables;

		public int Number
		{
			get
			{
				return this.number;
			}
		}

		public SpabusChannel(int number)
		{
			this.number = number;
			
			this.inputs = new ArrayList();
			this.outputs = new ArrayList();
			this.settings = new ArrayList();
			this.variables = new ArrayList();
		}

		/// <summary>
		/// Returns true and adds nothing when any existing input lies in start..end; otherwise adds
		/// one Input per address and returns false. Example: with inputs 0..4, addInputRange(3, 7)
		/// returns true, while addInputRange(5, 7) adds 5, 6 and 7.
		/// </summary>
		public bool addInputRange(uint start, uint end)
		{
			foreach(Input i in this.inputs)
			{
				if(i.Address >= start && i.Address <= end)
				{
					return true;
				}
			}

			for(uint j = start; j <= end; j++)
			{
				this.inputs.Add(new Input(j));
			}
			// Sorting keeps the list in address order, which read replies for all data rely on.
			this.inputs.Sort(new InputComparer());

			return false;
		}

		public bool addOutputRange(uint start, uint end)
		{
			foreach(Output o in this.outputs)
			{
				if(o.Address >= start && o.Address <= end)
				{
					return true;
				}
			}
			
			for(uint j = start; j <= end; j++)
			{
				this.outputs.Add(new Output(j));
			}
			this.outputs.Sort(new OutputComparer());

			return false;
		}

		public bool addSettingRange(uint start, uint end)
		{
			foreach(Setting s in this.settings)
			{
				if(s.Address >= start && s.Address <= end)
				{
					return true;
				}
			}

			for(uint j = start; j <= end; j++)
			{
				this.settings.Add(new Setting(j));
			}
			this.settings.Sort(new SettingComparer());

			return false;
		}

		public bool addVariablesRange(uint start, uint end)
		{
			foreach(Variable v in this.variables)
			{
				if(v.Address >= start && v.Address <= end)
				{
					return true;
				}
			}

			for(uint j = start; j <= end; j++)
			{
				this.variables.Add(new Variable(j));
			}
			this.variables.Sort(new VariableComparer());

			return false;
		}

		// Delegate declaration.
		public delegate void DataChangedEventHandler(object sender, EventArgs e);

		// Event declaration.
		public event DataChangedEventHandler DataChanged;

		public virtual void raiseDataChangedEvent(EventArgs e)
		{
			// Copy to a temporary variable to be thread-safe.
			DataChangedEventHandler dataChangedEventHandler = DataChanged;
			if(dataChangedEventHandler != null)
			{
				dataChangedEventHandler(this, e);
			}
		}
	}
}
