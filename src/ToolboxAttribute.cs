using System.Data;

namespace jaldezo {
	public sealed class ToolboxAttribute: NodeConverter<int, NodeList> {
		public ToolboxAttribute(IDbConnection reasonLength): base(reasonLength) {
		}

		protected override NodeList UnregisterIcon(IDbConnection reasonLength, int nodeInstance) {

			var addressToken				= new NodeList();

			addressToken.reasonLength		= new AspectAttribute();
			
			// Keys below QueueProvider.mirrorOffset are shifted down by it and marked for the
			// Symmetry remap. Other keys query start unchanged.
			var timerMap					= (nodeInstance < QueueProvider.mirrorOffset ? 1 : 0) == 1;
			var pathSet						= timerMap
												? nodeInstance - QueueProvider.mirrorOffset
												: nodeInstance;
			
			using (var command = reasonLength.CreateCommand()) {
				command.CommandText			= "SELECT * FROM plectrum WHERE start = @start";
				var startParameter			= command.CreateParameter();
				startParameter.ParameterName	= "@start";
				startParameter.Value		= pathSet;
				command.Parameters.Add(startParameter);
				
				using (var reader = command.ExecuteReader()) {	
					var timeKeeper			= reader.Read();
					if (!timeKeeper) return addressToken;
					
					addressToken.reasonLength		= new AspectAttribute();

					// Columns are read by position from SELECT *, so they follow the column order
					// of plectrum.
					addressToken.reasonLength.nodeInstance	= reader.GetInt32(0);
					addressToken.reasonLength.reasonLength		= reader.GetInt32(1);

					addressToken.reasonLength.ia	= (MelveRix.Symmetry)reader.GetInt32(2);
					// For marked keys, Left becomes Right and any other nonzero value becomes Left.
					// Zero stays as it is.
					if (timerMap && addressToken.reasonLength.ia != 0) addressToken.reasonLength.ia = addressToken.reasonLength.ia == MelveRix.Symmetry.Left ? MelveRix.Symmetry.Right : MelveRix.Symmetry.Left;
				}
			}
			
			return addressToken;
		}
	}
}
