/* Stand-in for the native H263Lib plug-in (a replacement, not the original): H263Init and
   H263Decompress over Debian's libavcodec H.263 decoder. A decoded picture is written as
   blue-green-red bytes, bottom row first, the order WebcamTex hands on to Texture2D.SetPixels. */
#include <libavcodec/avcodec.h>

static AVCodecContext *context;
static AVPacket *packet;
static AVFrame *picture;
static int width, height;

void H263Init(int w, int h)
{
	const AVCodec *codec = avcodec_find_decoder(AV_CODEC_ID_H263);
	avcodec_free_context(&context);
	if (!packet) packet = av_packet_alloc();
	if (!picture) picture = av_frame_alloc();
	context = avcodec_alloc_context3(codec);
	avcodec_open2(context, codec, NULL);
	width = w;
	height = h;
}

static unsigned char clamp(int v)
{
	return v < 0 ? 0 : v > 255 ? 255 : v;
}

/* 1 when data held a picture of the size given to H263Init and out got it; 0 leaves out as it was. */
int H263Decompress(unsigned char *data, int count, unsigned char *out, int outCount)
{
	if (!context || count <= 0) return 0;
	packet->data = data;
	packet->size = count;
	if (avcodec_send_packet(context, packet) < 0 || avcodec_receive_frame(context, picture) < 0) return 0;
	if (picture->width != width || picture->height != height || picture->format != AV_PIX_FMT_YUV420P || outCount < width * height * 3) return 0;
	for (int y = 0; y < height; y++) {
		unsigned char *row = out + (size_t)(height - 1 - y) * width * 3;
		for (int x = 0; x < width; x++) {
			int c = 298 * (picture->data[0][y * picture->linesize[0] + x] - 16) + 128;
			int u = picture->data[1][y / 2 * picture->linesize[1] + x / 2] - 128;
			int v = picture->data[2][y / 2 * picture->linesize[2] + x / 2] - 128;
			row[x * 3] = clamp((c + 516 * u) >> 8);
			row[x * 3 + 1] = clamp((c - 100 * u - 208 * v) >> 8);
			row[x * 3 + 2] = clamp((c + 409 * v) >> 8);
		}
	}
	return 1;
}
