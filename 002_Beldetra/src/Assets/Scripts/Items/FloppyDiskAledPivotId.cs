namespace Assets.Scripts.Items { public class FloppyDiskAledPivotId : Id { } }
