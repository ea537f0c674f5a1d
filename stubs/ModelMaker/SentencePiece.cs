// Part of the stand-in model maker (LocalAI's tokenizer files cannot be downloaded here):
// writes a SentencePiece unigram model file (sentencepiece.bpe.model, source.spm) from a list of pieces.
using System.Collections.Generic;
using System.IO;

namespace ModelMaker
{
    /// <summary>A SentencePiece unigram model: &lt;unk&gt; 0, &lt;s&gt; 1, &lt;/s&gt; 2, then the pieces in order.</summary>
    public static class SentencePiece
    {
        const int NORMAL = 1, UNKNOWN = 2, CONTROL = 3;

        /// <summary>The pieces of a model: the special ones, then words (with '▁' for a leading space) and characters.</summary>
        public static List<string> Pieces(IEnumerable<string> words, IEnumerable<string> characters)
        {
            var pieces = new List<string> { "<unk>", "<s>", "</s>" };
            foreach (string w in words)
                if (!pieces.Contains(w)) pieces.Add(w);
            foreach (string c in characters)
                if (!pieces.Contains(c)) pieces.Add(c);
            return pieces;
        }

        /// <summary>Writes the model: longer pieces score better, so whole words win over their characters.</summary>
        public static void Write(string path, List<string> pieces)
        {
            var model = new ProtoWriter();
            for (int i = 0; i < pieces.Count; i++)
            {
                int type = i == 0 ? UNKNOWN : i < 3 ? CONTROL : NORMAL;
                float score = i < 3 ? 0f : -10f + pieces[i].Length * 0.5f;
                model.Message(1, new ProtoWriter().String(1, pieces[i]).Float(2, score).Int(3, type));
            }
            model.Message(2, new ProtoWriter()
                .Int(3, 1)                 // model_type UNIGRAM
                .Int(4, pieces.Count)      // vocab_size
                .Int(40, 0).Int(41, 1).Int(42, 2));
            model.Message(3, new ProtoWriter()
                .String(1, "identity")
                .Int(3, 1).Int(4, 1).Int(5, 1));   // add_dummy_prefix, remove_extra_whitespaces, escape_whitespaces
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, model.ToArray());
        }
    }
}
