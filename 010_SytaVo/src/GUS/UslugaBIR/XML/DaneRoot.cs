namespace GUS.UslugaBIR.XML
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("root", Namespace = "", IsNullable = false)]
    public class DaneRoot<T>
    {
        private T[] daneField;

        [System.Xml.Serialization.XmlElementAttribute("dane", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public T[] dane
        {
            get => this.daneField;
            set => this.daneField = value;
        }

        public static T Deserialize(string xml)
        {
            var serializer = new XmlSerializer(typeof(DaneRoot<T>));
            using (var memStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
            {
                var raport = (DaneRoot<T>)serializer.Deserialize(memStream);
                return raport.GetDane();
            }
        }

        public T GetDane()
        {
            if(daneField != null && daneField.Length > 0 && daneField[0] != null)
            {
                return daneField[0];
            }
            return default(T);
        }
    }
}
